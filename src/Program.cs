/*
 * Runs a Windows Forms message loop with no form. On the loop's first idle it checks the version
 * once, then starts three background threads.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Tools.run
{
    class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Idle += Start;
            Application.Run();
        }

        static void Start(object sender, EventArgs e)
        {
            // Idle fires each time the queue empties, so it is unhooked first; otherwise the check
            // and threads would repeat.
            Application.Idle -= Start;
            Checkversion.CheckVersion();
            // Posted to the loop, so the hotkeys don't start once Application.Exit() has ended it.
            SynchronizationContext.Current.Post(_ =>
            {
                // Background threads never keep the process alive after the loop ends.
                foreach (ThreadStart job in new ThreadStart[] { Internet.Start, PsSuspend.SoloPublic, closeprocess.Start })
                    new Thread(job) { IsBackground = true }.Start();
            }, null);
        }
    }
}

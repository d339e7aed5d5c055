/*
 * Polls a hotkey endlessly and, while it is held and autoquit is enabled, kills every process
 * named gta5 and then reports success.
 */
using System.Diagnostics;
using System.Threading;
using Tools.Injection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Tools.Properties;

namespace Tools.run
{
    class closeprocess
    {
        public static void Start()
        {
            while (true)
            {

                Thread.Sleep(1);
                if (Tools.Properties.Settings.Default.autoquit)
                {
                    while ((DllImport.GetAsyncKeyState(Tools.Properties.Hotkey.Default.closegta5key) & 0x8000) != 0)
                    {
                        Thread.Sleep(1);

                        foreach (var process in Process.GetProcessesByName("gta5"))
                        {
                            process.Kill();
                        }

                        Thread.Sleep(1);
                        // The modal box blocks this loop until dismissed and appears even when no
                        // process was found.
                        MessageBox.Show("GTA 5 Sucessfully closed", "Auto Close by valvabex");
                    }

                }

            }

        }
    }
}

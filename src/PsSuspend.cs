/*
 * Suspends or resumes every running process with a given name through native NtSuspendProcess and
 * NtResumeProcess calls. SoloPublic pairs these as a hotkey action that pauses GTA5 for ten
 * seconds and then resumes it.
 */
using System.Diagnostics;
using System.Threading;
using Tools.Injection;

namespace Tools.run
{
    class PsSuspend
    {
        public static void SuspendProcess(string processname)
        {


            foreach (Process process in Process.GetProcesses())
            {
                // ProcessName has no ".exe" suffix, and this comparison is case-sensitive.
                if (process.ProcessName == processname)
                {
                    DllImport.NtSuspendProcess(process.Handle);

                }
                // Every Process object from GetProcesses is disposed here, whether or not it
                // matched.
                process.Dispose();
            }


        }
        public static void SoloPublic()
        {
            while (true)
            {
                Thread.Sleep(1);
                if (Tools.Properties.Settings.Default.solop)
                {
                    while ((DllImport.GetAsyncKeyState(Tools.Properties.Hotkey.Default.solopkey) & 0x8000) != 0)
                    {
                        PsSuspend.SuspendProcess("GTA5");
                        // The game stays frozen for 10000 ms; if the key is still down after
                        // resuming, the loop suspends it again.
                        System.Threading.Thread.Sleep(10000);
                        PsSuspend.ResumeProcess("GTA5");
                    }
                }
            }

        }

        public static void ResumeProcess(string processname)
        {


            foreach (Process process in Process.GetProcesses())
            {
                if (process.ProcessName == processname)
                {
                    DllImport.NtResumeProcess(process.Handle);

                }
                process.Dispose();
            }



        }
    }

}

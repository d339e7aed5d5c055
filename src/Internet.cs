/*
 * Runs an endless polling loop that never returns, so it needs its own thread. While a hotkey is
 * held and its setting is on, it runs ipconfig hidden to release or renew network addresses. Both
 * settings and hotkeys are read again on every pass, so changes take effect without a restart.
 */
using System.Diagnostics;
using System.Threading;
using Tools.Injection;

namespace Tools.run
{
    class Internet
    {
        public static void Start()
        {
            while (true)
            {
                Thread.Sleep(1);
                if (Tools.Properties.Settings.Default.internetcontroll)
                {

                    // The 0x8000 bit of GetAsyncKeyState is set while the key is down, so the
                    // release repeats for as long as the key is held.
                    while ((DllImport.GetAsyncKeyState(Tools.Properties.Hotkey.Default.internetkey) & 0x8000) != 0)
                    {
                        Thread.Sleep(1);
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = "ipconfig",
                            Arguments = "/release",
                            WindowStyle = ProcessWindowStyle.Hidden

                        }).WaitForExit();

                        Thread.Sleep(1);



                    }

                }

                if (Tools.Properties.Settings.Default.internetcontroll2)
                {

                    while ((DllImport.GetAsyncKeyState(Tools.Properties.Hotkey.Default.internetkey2) & 0x8000) != 0)
                    {
                        Thread.Sleep(1);
                        // Renew is not awaited, so holding the key can start several ipconfig
                        // processes at once.
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = "ipconfig",
                            Arguments = "/renew",
                            WindowStyle = ProcessWindowStyle.Hidden
                        });



                        Thread.Sleep(1);
                    }
                }
            }


        }
    }
}

using System;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;



namespace Tools.run
{
    class Checkversion
    {
        /// <summary>
        /// Nothing in the version check reads or writes this flag.
        /// </summary>
        public static bool Update = false;
        /// <summary>
        /// Only the first five characters of the downloaded text are compared against this string,
        /// so it must stay exactly five characters long; for example, a log starting "V7.25 fixes"
        /// counts as current.
        /// </summary>
        public static string version = "V7.25";
        public static void CheckVersion()
        {
            string Thispage = Tools.Properties.Settings.Default.updatelog;

            using (System.Net.WebClient wc = new System.Net.WebClient())
            {
                // A failed download throws here and is not caught, so the exception reaches the
                // caller.
                var internetversion = wc.DownloadString(Thispage);

                // Any mismatch prompts the user, whether the online text is newer or older; text
                // shorter than five characters makes Substring throw.
                if (version != internetversion.Substring(0, 5))
                {
                    // Both answers end the application; Yes opens the download page first.
                    if (System.Windows.Forms.MessageBox.Show("New Update: " + internetversion + "\nRedirect to Download?", "New Version.", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes) Application.Exit(); else
                    {
                        Process.Start("https://github.com/NORMEREN/GTA-5-Tools");
                        Application.Exit();
                    }
                }
            }
        }
    }
}

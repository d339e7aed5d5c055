/*
 * Declares three native calls: GetAsyncKeyState reads a key's current state from user32, and the
 * two ntdll calls suspend or resume every thread of a process by handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Tools.Injection
{
    class DllImport
    {
        [DllImportAttribute("user32.dll")]
        public static extern short GetAsyncKeyState(Keys vKey);

        [DllImportAttribute("ntdll.dll")]
        public static extern int NtSuspendProcess(IntPtr processHandle);

        [DllImportAttribute("ntdll.dll")]
        public static extern int NtResumeProcess(IntPtr processHandle);
    }
}

/*
 * Drives the program on Linux with real keys. The static constructor starts the three hotkey loops
 * once, and xdotool presses keys and answers message boxes. A local HttpListener serves the update
 * log, and /proc reports whether the program started as GTA5 is stopped.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Tools.Properties;
using Tools.run;
using Xunit;

namespace Tools.Tests
{
    // One class, so its tests run one at a time: the keyboard and the settings are shared.
    public class ToolsTests
    {
        /// <summary>
        /// Runs once before the first test, so every test shares one set of loops; as background
        /// threads they don't hold the test run open.
        /// </summary>
        static ToolsTests()
        {
            foreach (ThreadStart job in new ThreadStart[] { Internet.Start, PsSuspend.SoloPublic, closeprocess.Start })
                Start(job);
        }

        [Fact]
        public void CheckVersionPromptsOnlyForAnotherVersion()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:8726/");
            listener.Start();
            // Must be set before CheckVersion runs, which reads this address.
            Settings.Default["updatelog"] = "http://localhost:8726/";

            // Serve answers exactly one request, so each check needs its own Serve queued first.
            Serve(listener, "V7.25 this version");
            // The test expects V7.25 to be the running version: with no box to answer, the thread
            // must finish on its own.
            Assert.True(Start(Checkversion.CheckVersion).Join(10000));

            Serve(listener, "V7.26 a newer version");
            var check = Start(Checkversion.CheckVersion);
            // No: Yes would call Process.Start with the download address, which throws under Mono.
            Assert.True(Answer("New Version.", "n"));
            Assert.True(check.Join(10000));
            listener.Stop();
        }

        [Fact]
        public void InternetKeysReleaseAndRenewWhileTheirToggleIsOn()
        {
            var log = "/tmp/ipconfig.log";
            File.Delete(log);
            // With the toggle off, holding F9 must leave no log at all.
            Settings.Default["internetcontroll"] = false;
            Hold("F9");
            Assert.False(File.Exists(log));
            Settings.Default["internetcontroll"] = true;

            Hold("F9");
            // Distinct because the half-second hold may fire the release more than once.
            Assert.Equal(new[] { "/release" }, File.ReadAllLines(log).Distinct());
            Hold("F10");
            // Gives the F10 handler time to write before the log is read.
            Thread.Sleep(500);
            Assert.Contains("/renew", File.ReadAllLines(log));
        }

        [Fact]
        public void SoloKeySuspendsTheGameForTenSeconds()
        {
            var game = Process.Start("GTA5", "60");
            Hold("F11");
            Thread.Sleep(8000);
            // T is the stopped state: checked at 8 s, inside the ten-second suspension, then again
            // at 11 s, after it.
            Assert.Equal("T", State(game));
            Thread.Sleep(3000);
            Assert.NotEqual("T", State(game));
            game.Kill();
        }

        [Fact]
        public void CloseKeyEndsTheGameAndSaysSo()
        {
            var game = Process.Start("GTA5", "60");
            Hold("F12");
            Assert.True(game.WaitForExit(5000));
            // Dismissing the box keeps it from taking the next test's key presses.
            Assert.True(Answer("Auto Close by valvabex", "Return"));
        }

        static Thread Start(ThreadStart job)
        {
            var thread = new Thread(job) { IsBackground = true };
            thread.Start();
            return thread;
        }

        static void Serve(HttpListener listener, string text) => ThreadPool.QueueUserWorkItem(_ =>
        {
            var response = listener.GetContext().Response;
            var body = Encoding.ASCII.GetBytes(text);
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        });

        static int Run(string file, string arguments)
        {
            var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false });
            process.WaitForExit();
            return process.ExitCode;
        }

        /// <summary>
        /// Keeps the key down half a second so a loop that polls key state sees it.
        /// </summary>
        static void Hold(string key) => Run("xdotool", $"keydown {key} sleep 0.5 keyup {key}");

        // Presses a key in the message box with this caption; xdotool fails when a window that it
        // walks past is destroyed meanwhile, as while Mono opens the box, so it tries again.
        static bool Answer(string caption, string key)
        {
            // Up to 100 tries, 100 ms apart, about ten seconds; the sleep runs only after a failed
            // try.
            for (var tries = 0; tries < 100; tries++, Thread.Sleep(100))
                if (Run("xdotool", $"search --onlyvisible --name \"{caption}\" windowfocus key --window 0 {key}") == 0)
                    return true;
            return false;
        }

        /// <summary>
        /// The third space-separated field of /proc stat is the state letter; a process name
        /// containing spaces would shift it.
        /// </summary>
        static string State(Process process) => File.ReadAllText($"/proc/{process.Id}/stat").Split(' ')[2];
    }
}

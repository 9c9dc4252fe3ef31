/*
 * Tests the update check that starts with the main window when automatic updates are on. Each test
 * resets the environment, then starts a local Python server from update_server/server.py that
 * answers from a data.json written for the test. It points the UpdateServer setting at that server
 * and records every request line the server prints. Each test then opens the window through
 * StartChecking and waits, by pumping messages, for the interval stored in the registry, the
 * update log text, the update label or the install button to show the check's outcome.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace keys2xinput_gui.Tests
{
    public class UpdateTests
    {
        /// <summary>The stand-in update server on this machine, answering from a data file of the test's.</summary>
        public sealed class Server : IDisposable
        {
            private readonly Process process;
            private readonly List<string> lines = new List<string>();
            public readonly string Folder;

            /// <summary>
            /// The version, signature and news go into data.json verbatim. The interval is fixed at
            /// 48 and the download at files/update.bin, which holds four bytes.
            /// </summary>
            public Server(string version, string signature = null, string url = null, string news = "[]")
            {
                Folder = Path.Combine(Path.GetTempPath(), "k2x-server-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(Folder, "files"));
                File.WriteAllBytes(Path.Combine(Folder, "files", "update.bin"), new byte[] { 1, 2, 3, 4 });
                // Without a signature, the Base64 of a zero-filled 513-byte array is used, so
                // data.json always has one.
                signature = signature ?? Convert.ToBase64String(new byte[513]);
                File.WriteAllText(Path.Combine(Folder, "data.json"),
                    "{\"update\": {\"version\": \"" + version + "\", \"interval\": 48, \"signature\": \"" + signature + "\", \"download\": \"files/update.bin\"}, " +
                    "\"news_frequency\": 24, \"news\": " + news + "}");

                process = new Process { StartInfo = new ProcessStartInfo("python3", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update_server", "server.py") + "\" --port 0 --until-stdin-closes --data \"" + Path.Combine(Folder, "data.json") + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                } };
                // Output arrives on another thread, so the list is only touched under its lock.
                process.OutputDataReceived += (s, e) => { lock (lines) if (e.Data != null) lines.Add(e.Data); };
                process.Start();
                process.BeginOutputReadLine();
                // The first printed line is taken as the listening line. If none arrives within 10
                // seconds, Log[0] throws.
                Ui.WaitFor(() => Log.Count > 0, 10000);
                string listening = Log[0];
                // Dropping that line leaves Log with request lines only.
                lock (lines) lines.RemoveAt(0);
                // Without a url, everything from the first "http" in the listening line on becomes
                // the server address.
                Properties.Settings.Default["UpdateServer"] = url ?? listening.Substring(listening.IndexOf("http"));
            }

            /// <summary>The requests the server got, each with its JSON body.</summary>
            public List<string> Log
            {
                get { lock (lines) return lines.ToList(); }
            }

            public void Dispose()
            {
                // Closing the input ends a server started with --until-stdin-closes. It is then
                // given up to 5 seconds to exit.
                process.StandardInput.Close();
                process.WaitForExit(5000);
                process.Dispose();
            }
        }

        public static long Interval()
        {
            // GetUpdateVars fills every ref, but only the interval is returned.
            string id = ""; bool auto = false; long last = 0, interval = 0; string uinst = "";
            K2XRegistry.GetUpdateVars(ref id, ref auto, ref last, ref interval, ref uinst);
            return interval;
        }

        private static string Log(MainForm form) => form.tb_update_log.Text;

        private static MainForm StartChecking()
        {
            K2XRegistry.SetAutoUpdate(true);
            return Ui.Start();
        }

        [Fact]
        public void FirstCheck_SendsTheNewInstallationThenTheVersionRequest_AnEqualVersionStoresTheInterval()
        {
            TestEnv.Fresh();
            using (Server server = new Server("2.0.0"))
            using (MainForm form = StartChecking())
            {
                // 48 is the interval in data.json, so storing it shows that the version answer was
                // handled.
                Assert.True(Ui.WaitFor(() => Interval() == 48));
                string uuid = (string)Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Privino").GetValue("ID");
                List<string> log = server.Log;
                // The new-installation request comes first, then the version request, both
                // carrying the ID stored in the registry.
                Assert.StartsWith("POST /uinst.php {\"c\":10,\"v\":2000000,\"u\":\"" + uuid + "\"}", log[0]);
                Assert.StartsWith("POST /uapi2.php {\"c\":20,\"v\":2000000,\"u\":\"" + uuid + "\"}", log[1]);
                Assert.False(Ui.Field<Button>(form, "bt_install").Visible);
            }
        }

        [Fact]
        public void NewerVersion_ShowsInstall_TheDownloadEndsInTheSignatureError()
        {
            TestEnv.Fresh();
            using (Server server = new Server("99.0.0"))
            using (MainForm form = StartChecking())
            {
                Button install = Ui.Field<Button>(form, "bt_install");
                Assert.True(Ui.WaitFor(() => install.Visible));
                Assert.Equal(form.K2XLang.updateText.lb_available, Ui.Field<Label>(form, "lb_update").Text);

                install.PerformClick();
                Assert.True(Ui.WaitFor(() => Ui.Field<Label>(form, "lb_update").Text == form.K2XLang.updateText.lb_err_signature));
                Assert.Contains("GET /files/update.bin", server.Log);
                Assert.Contains("[x] Incorrect signature.", Log(form));
                Assert.DoesNotContain("Installing Update", Log(form));
                Assert.False(form.IsDisposed);
            }
        }

        [Fact]
        public void ALaterFailedCheck_TakesInstallAway()
        {
            TestEnv.Fresh();
            using (Server server = new Server("99.0.0"))
            using (MainForm form = StartChecking())
            {
                Button install = Ui.Field<Button>(form, "bt_install");
                Assert.True(Ui.WaitFor(() => install.Visible));
                // A .invalid host never resolves, so the check run from the settings dialog fails.
                // The dialog is then cancelled.
                Properties.Settings.Default["UpdateServer"] = "http://k2x.invalid/";
                Ui.Modal(() => Ui.Click(form, "bt_settings"), Ui.Answer(DialogResult.Cancel, f => Ui.Click(f, "bt_check")));
                // The failure stores 24 hours in place of the server's 48 and hides the install
                // button shown before.
                Assert.True(Ui.WaitFor(() => Interval() == 24));
                Assert.False(install.Visible);
                Assert.Equal("", Ui.Field<Label>(form, "lb_update").Text);
            }
        }

        [Fact]
        public void CheckInsideTheInterval_SendsNothing()
        {
            TestEnv.Fresh();
            // A check just now, with 24 hours to wait, makes the next check skip the server.
            K2XRegistry.SetLastUpdateCheck(DateTime.Now.ToFileTime());
            K2XRegistry.SetUpdateInterval(24);
            using (Server server = new Server("99.0.0"))
            using (MainForm form = StartChecking())
            {
                Assert.True(Ui.WaitFor(() => Log(form).Contains("more hours for an update check")));
                // Only pumps messages for half a second, so a late request would still reach the
                // log.
                Ui.WaitFor(() => false, 500);
                Assert.Empty(server.Log);
            }
        }

        /// <summary>
        /// While the check fails on its worker threads, the window goes on with its settings and
        /// its pages, and stays open. Started a few times, since the threads meet at random.
        /// </summary>
        [Theory]
        [InlineData("http://k2x.invalid/")]
        [InlineData(null)]
        public void FailedCheckAtStart_TheWindowStaysOpen(string url)
        {
            // Ten runs, since the worker threads and the window meet in a different order each
            // time.
            for (int i = 0; i < 10; i++)
            {
                TestEnv.Fresh();
                // No such host, or the port of a stand-in server that has ended.
                using (Server server = new Server("2.0.0", url: url))
                {
                }
                K2XRegistry.SetNewsAutoUpdate(true);
                using (MainForm form = StartChecking())
                {
                    // The window's own settings are read and written all the while.
                    DateTime end = DateTime.Now.AddSeconds(15);
                    // Clicks the color mode button over and over until the failed check stores 24
                    // hours, or 15 seconds pass.
                    while (Interval() != 24 && DateTime.Now < end)
                        Ui.Click(form, "bt_color_mode");
                    Assert.Equal(24, Interval());
                    Ui.Click(form, "bt_options");
                    Assert.IsType<UCConfigOptions>(Ui.Page(form));
                    Assert.False(form.IsDisposed);
                }
            }
        }

        /// <summary>
        /// Three failures: a version that is not a number, an unusable signature and an address
        /// where no request succeeds. Each must log its line, store 24 hours and leave the install
        /// button hidden.
        /// </summary>
        [Theory]
        [InlineData("two", null, null, "[x] Version Error: two.")]
        [InlineData("99.0.0", "c2hvcnQ=", null, "[x] Signature Error: c2hvcnQ=.")]
        [InlineData("99.0.0", null, "http://127.0.0.1:9/", "[x] Error: ")]
        public void FailedCheck_LogsItsErrorAndWaits24Hours(string version, string signature, string url, string line)
        {
            TestEnv.Fresh();
            using (Server server = new Server(version, signature, url))
            using (MainForm form = StartChecking())
            {
                Assert.True(Ui.WaitFor(() => Log(form).Contains(line)));
                Assert.Equal(24, Interval());
                Assert.False(Ui.Field<Button>(form, "bt_install").Visible);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace keys2xinput_gui.Tests
{
    /// <summary>
    /// Each test starts from TestEnv.Fresh, so nothing stored by an earlier test reaches the window
    /// under test.
    /// </summary>
    public class CoreTests
    {
        /// <summary>The core stand-in, started before the window, and the messages it prints.</summary>
        private sealed class Core : IDisposable
        {
            private readonly Process process;
            private readonly List<string> lines = new List<string>();

            public Core()
            {
                // UseShellExecute must be false for RedirectStandardOutput to be allowed. The core
                // is looked for next to the test binaries.
                process = new Process { StartInfo = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, K2XCommon.K2X_CORE_APP_NAME))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                } };
                // This handler runs on a thread-pool thread, so every access to lines takes the
                // same lock. A null Data marks the end of the stream and is not stored.
                process.OutputDataReceived += (s, e) => { lock (lines) if (e.Data != null) lines.Add(e.Data); };
                process.Start();
                // Without this call, no OutputDataReceived events are raised. It is only valid
                // after Start.
                process.BeginOutputReadLine();
                // Waits at most 50 × 100 ms = 5 s for the core's window, so the form started next
                // finds this process instead of launching its own. The test carries on if the
                // window never appears.
                for (int i = 0; i < 50 && K2XCoreClient.FindCore() == IntPtr.Zero; i++)
                    Thread.Sleep(100);
            }

            /// <summary>The lines printed since the last call.</summary>
            public List<string> Take()
            {
                // The output arrives asynchronously. The pause lets lines from the last action
                // come in before the snapshot, and anything later goes to the next Take.
                Thread.Sleep(200);
                lock (lines)
                {
                    // Copying and clearing under one lock returns each line exactly once.
                    List<string> taken = lines.ToList();
                    lines.Clear();
                    return taken;
                }
            }

            public void Dispose()
            {
                // A core already closed by the test (WM_CLOSE on restart) is not killed again.
                if (!process.HasExited)
                    process.Kill();
                process.Dispose();
            }
        }

        private static string Status(MainForm form) => Ui.Field<Label>(form, "lb_status").Text;

        /// <summary>
        /// Runs UpdateStatus by name, so the label shows the core's state at this point.
        /// </summary>
        private static void Refresh(MainForm form) => Ui.Call(form, "UpdateStatus");

        private static int Windows()
        {
            int n = 0;
            WinAPI.EnumWindows((h, l) => { n++; return true; }, IntPtr.Zero);
            return n;
        }

        [Fact]
        public void Start_StartsTheCoreAndHandsItTheProfile()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                Assert.NotEqual(IntPtr.Zero, form.core_hWnd);
                Assert.Equal(form.core_hWnd, K2XCoreClient.FindCore());
                Assert.Equal(K2XCommon.K2X_STATUS_OK, K2XCoreClient.GetStatus(form.core_hWnd));
                // An OK status shows the label followed by " 1", not a translated status text.
                Assert.Equal(form.K2XLang.mainformText.lb_status + " 1", Status(form));
            }
        }

        [Fact]
        public void ApplyAndProfileSwitch_HandOverThePath_ARestartStartsANewCore()
        {
            TestEnv.Fresh();
            // Because this core is already running, the form talks to it, and its printed messages
            // can be checked.
            using (Core core = new Core())
            using (MainForm form = Ui.Start())
            {
                Assert.Equal(1, Windows());
                // The core prints the path with forward slashes, so the expected text is converted
                // too.
                string profile = form.core_config.Replace('\\', '/');
                List<string> got = core.Take();
                Assert.Contains("WM_COPYDATA profile " + profile, got);
                Assert.Contains("UPDATE_CONFIG " + profile, got);

                // The slider holds degrees × 100, so 8000 is 80°. Apply keeps the same file, so
                // the same path is sent again.
                Ui.Field<ColorSlider.ColorSlider>(Ui.Page(form), "sl_strafes").Value = 8000;
                Ui.Click(Ui.Page(form), "bt_apply");
                got = core.Take();
                Assert.Contains("WM_COPYDATA profile " + profile, got);
                Assert.Contains("UPDATE_CONFIG " + profile, got);

                string other = K2XFolder.GetDefaultIniFolder() + "\\other.ini";
                File.Copy(form.core_config, other);
                Assert.True(form.LoadNewProfile(other));
                Assert.Contains("WM_COPYDATA profile " + other.Replace('\\', '/'), core.Take());

                IntPtr first = form.core_hWnd;
                // Turning on ts_keyboard and applying replaces the core. The old one gets
                // WM_CLOSE, and the form holds a new, different window that reports OK.
                Ui.Click(form, "bt_options");
                Ui.Field<CheckBox>(Ui.Page(form), "ts_keyboard").Checked = true;
                Ui.Click(Ui.Page(form), "bt_apply");
                Assert.Contains("WM_CLOSE", core.Take());
                Assert.NotEqual(IntPtr.Zero, form.core_hWnd);
                Assert.NotEqual(first, form.core_hWnd);
                Assert.Equal(K2XCommon.K2X_STATUS_OK, K2XCoreClient.GetStatus(form.core_hWnd));
            }
        }

        [Fact]
        public void StatusLine_ForOkNoneAndACoreThatIsGone()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                MainformText text = form.K2XLang.mainformText;
                Assert.Equal(text.lb_status + " 1", Status(form));

                // With the profile file gone, the core reports the status whose text is
                // status_FFFF.
                File.Delete(form.core_config);
                Refresh(form);
                Assert.Equal(text.lb_status + " " + form.K2XLang.statusesText.status_FFFF, Status(form));

                K2XCoreClient.CloseCore(form.core_hWnd);
                // Gives the core time to exit before UpdateStatus looks for it. Afterwards
                // core_hWnd is reset to zero.
                Thread.Sleep(200);
                Refresh(form);
                Assert.Equal(IntPtr.Zero, form.core_hWnd);
                Assert.Equal(text.lb_status + " " + text.lb_err_core, Status(form));
            }
        }

        [Fact]
        public void ShutdownButton_AndTheKeyDialog_TurnRemappingOffAndOn()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                Ui.Click(form, "bt_shutdown");
                Assert.False(form.core_remap_enabled);
                Assert.False(K2XCoreClient.GetCoreEnabled(form.core_hWnd));
                Assert.Equal(form.K2XLang.mainformText.lb_status + " " + form.K2XLang.mainformText.lb_core_disabled, Status(form));
                Ui.Click(form, "bt_shutdown");
                Assert.True(K2XCoreClient.GetCoreEnabled(form.core_hWnd));

                // This starts true, so the assert below fails unless the handler ran and saw
                // remapping off.
                bool enabledWhileReading = true;
                Ui.Click(form, "bt_options");
                // Reading a key pauses remapping for as long as the key dialog is open. Cancel
                // turns it back on.
                Ui.Modal(() => Ui.Click(Ui.Page(form), "bt_cm_key"), Ui.Answer(DialogResult.Cancel, f =>
                {
                    enabledWhileReading = K2XCoreClient.GetCoreEnabled(form.core_hWnd);
                    Refresh(form);
                }));
                Assert.False(enabledWhileReading);
                Assert.True(K2XCoreClient.GetCoreEnabled(form.core_hWnd));

                // The pause that the status line saw is not the user's choice.
                Ui.Click(form, "bt_shutdown");
                Assert.False(K2XCoreClient.GetCoreEnabled(form.core_hWnd));

                // A core restarted by an Apply gets the choice with the profile.
                IntPtr first = form.core_hWnd;
                Ui.Field<CheckBox>(Ui.Page(form), "ts_keyboard").Checked = true;
                Ui.Click(Ui.Page(form), "bt_apply");
                Assert.NotEqual(first, form.core_hWnd);
                // The new core starts with remapping off, as the user left it, and the status line
                // says so.
                Assert.False(K2XCoreClient.GetCoreEnabled(form.core_hWnd));
                Assert.Equal(form.K2XLang.mainformText.lb_status + " " + form.K2XLang.mainformText.lb_core_disabled, Status(form));
                Ui.Click(form, "bt_shutdown");
                Assert.True(K2XCoreClient.GetCoreEnabled(form.core_hWnd));
            }
        }
    }
}

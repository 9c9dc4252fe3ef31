using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace keys2xinput_gui.Tests
{
    public class DialogSettingsTests
    {
        private static T F<T>(object o, string name) => Ui.Field<T>(o, name);

        private static bool AutoUpdate()
        {
            string id = ""; bool auto = false; long last = 0, interval = 0; string uinst = "";
            K2XRegistry.GetUpdateVars(ref id, ref auto, ref last, ref interval, ref uinst);
            return auto;
        }

        /// <summary>
        /// The answers handle the modal windows in the order they open. The strings returned are
        /// searched below for message texts.
        /// </summary>
        private static List<string> Settings(MainForm form, params System.Action<Form>[] answers)
        {
            return Ui.Modal(() => Ui.Click(form, "bt_settings"), answers);
        }

        [Fact]
        public void EachSwitch_IsStored_AndShownWhenTheDialogOpensAgain()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                bool updates = AutoUpdate(), news = K2XRegistry.GetNewsAutoUpdate();
                // The switches are stored as soon as they change. Closing with Cancel does not
                // undo them.
                Settings(form, Ui.Answer(DialogResult.Cancel, f =>
                {
                    F<CheckBox>(f, "ts_admin").Checked = true;
                    F<CheckBox>(f, "ts_sound").Checked = true;
                    // The update switches are flipped from their current values, so the test holds
                    // whatever the defaults are.
                    F<CheckBox>(f, "ts_updates").Checked = !updates;
                    F<CheckBox>(f, "ts_news_updates").Checked = !news;
                }));
                Assert.True(K2XRegistry.GetRunAsAdminValue());
                Assert.True(K2XRegistry.GetHotKeySound());
                Assert.Equal(!updates, AutoUpdate());
                Assert.Equal(!news, K2XRegistry.GetNewsAutoUpdate());

                string shown = null;
                // First answer: read the four switches, clear admin and cancel. The OK answer
                // handles the window that opens next.
                List<string> seen = Settings(form,
                    f =>
                    {
                        shown = string.Join(",", new[] { "ts_admin", "ts_sound", "ts_updates", "ts_news_updates" }.Select(n => F<CheckBox>(f, n).Checked));
                        F<CheckBox>(f, "ts_admin").Checked = false;
                        f.DialogResult = DialogResult.Cancel;
                    },
                    Ui.Answer(DialogResult.OK));
                // bool.ToString gives "True"/"False", the same text the concatenation produces.
                Assert.Equal("True,True," + !updates + "," + !news, shown);
                Assert.False(K2XRegistry.GetRunAsAdminValue());
                // Rights the program runs with are kept until it restarts.
                Assert.Equal(K2XCommon.AreWeRunningAsAdmin(), seen.Any(s => s.Contains(form.K2XLang.DialogSettingsText.msg_admin_drop)));
            }
        }

        [Fact]
        public void Hotkey_IsSavedFromItsDialog_CancelStoresNothing()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                string shown = null;
                // The answers are, in order: the settings dialog, the hotkey dialog (key read,
                // Ctrl added, saved), and the key capture, which Ui.Bind answers with 0x4B "K".
                Settings(form,
                    f =>
                    {
                        F<Button>(f, "bt_hotkey").PerformClick();
                        shown = F<Button>(f, "bt_hotkey").Text;
                        f.DialogResult = DialogResult.Cancel;
                    },
                    f =>
                    {
                        F<Button>(f, "bt_hotkey").PerformClick();
                        F<CheckBox>(f, "ts_ctrl").Checked = true;
                        F<Button>(f, "bt_save").PerformClick();
                    },
                    Ui.Bind(0x4B, "K"));
                int mod = 0, key = 0;
                K2XRegistry.GetHotKeyValues(ref mod, ref key);
                Assert.Equal(0x4B, key);
                // Alt alone stores 1 (see HotkeyDialog_KeepsOneModifierOn). Adding Ctrl gives 1 +
                // 2 = 3.
                Assert.Equal(3, mod);
                Assert.Equal("K", shown);

                Settings(form,
                    f =>
                    {
                        F<Button>(f, "bt_hotkey").PerformClick();
                        f.DialogResult = DialogResult.Cancel;
                    },
                    f =>
                    {
                        F<CheckBox>(f, "ts_shift").Checked = true;
                        F<Button>(f, "bt_cancel").PerformClick();
                    });
                K2XRegistry.GetHotKeyValues(ref mod, ref key);
                // Shift was checked but the dialog was cancelled, so the stored modifiers stay 3.
                Assert.Equal(3, mod);
            }
        }

        [Fact]
        public void HotkeyDialog_KeepsOneModifierOn()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            using (DialogChangeHotKey dialog = new DialogChangeHotKey { MForm = form })
            {
                string state = null;
                Ui.Modal(() => dialog.ShowDialog(form), Ui.Answer(DialogResult.Cancel, f =>
                {
                    // Clearing the last modifier is refused: the box comes back on and hotkeyMod
                    // stays 1.
                    F<CheckBox>(f, "ts_alt").Checked = false; // the only one on
                    state = F<CheckBox>(f, "ts_alt").Checked + "," + dialog.hotkeyMod;
                }));
                Assert.Equal("True,1", state);
            }
        }

        [Fact]
        public void LanguageSwitch_RelabelsTheWindowAndThePage_AndSurvivesARestart()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                List<string> codes = null;
                // The language takes effect as soon as it is selected, even though the dialog
                // closes with Cancel.
                Settings(form, Ui.Answer(DialogResult.Cancel, f =>
                {
                    ComboBox languages = F<ComboBox>(f, "cb_language");
                    codes = languages.Items.Cast<string>().ToList();
                    languages.SelectedItem = "de";
                }));
                Assert.Equal(new[] { "en", "de" }, codes);
                Assert.Equal("Linker Stick", F<Button>(form, "bt_left_stick").Text);
                Assert.Equal("Übernehmen", F<Button>(Ui.Page(form), "bt_apply").Text);
            }
            // A new window reads the stored language, so the labels are German from the start.
            using (MainForm form = Ui.Start())
            {
                Assert.Equal("de", form.K2XLang.ISO_639_1);
                Assert.Equal("Optionen", F<Button>(form, "bt_options").Text);
            }
        }
    }
}

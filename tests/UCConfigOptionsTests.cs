/*
 * Tests the options page and its dialogs, one control or dialog per test. Each test opens the page
 * from the nav bar, sets controls or fills dialogs through Ui.Modal handlers, and applies. It then
 * reads the saved profile through MainFormTests.Saved and checks the keys each control writes.
 * Several tests also check which changes ask for confirmation, and that cancelling or answering No
 * undoes only the change concerned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IniParser.Model;
using Xunit;

namespace keys2xinput_gui.Tests
{
    public class UCConfigOptionsTests
    {
        private static UCConfigOptions Open(MainForm form)
        {
            Ui.Click(form, "bt_options");
            return (UCConfigOptions)Ui.Page(form);
        }

        /// <summary>
        /// F is short for Ui.Field so that the many field lookups stay on one line.
        /// </summary>
        private static T F<T>(object o, string name) => Ui.Field<T>(o, name);

        private static void Apply(UCBase page) => Ui.Click(page, "bt_apply");

        [Fact]
        public void EachControl_ReachesTheProfileAfterApply()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                UCConfigOptions page = Open(form);
                // Process index 0 is written as priority class 0x80, and thread index 1 as 0x1.
                F<ComboBox>(page, "cb_process").SelectedIndex = 0;
                F<ComboBox>(page, "cb_thread").SelectedIndex = 1;
                F<CheckBox>(page, "ts_keyboard").Checked = true;
                F<CheckBox>(page, "ts_mouse").Checked = true;
                F<CheckBox>(page, "ts_auto_toggle_gamepad").Checked = true;
                F<CheckBox>(page, "ts_auto_confine_mouse").Checked = true;
                F<CheckBox>(page, "ts_bus_fix").Checked = false;
                Ui.Modal(() => Ui.Click(page, "bt_cm_key"), Ui.Bind(0x43, "C"));
                // At least one of these changes requires a restart, which the page reports before
                // apply.
                Assert.True(page.NeedRestart());
                Apply(page);

                IniData ini = MainFormTests.Saved(form);
                Assert.Equal("0x80", ini["settings"]["process_priority_class"]);
                Assert.Equal("0x1", ini["settings"]["thread_priority"]);
                Assert.Equal("1", ini["settings"]["hook_method"]);
                Assert.Equal("1", ini["settings"]["hook_method_mouse"]);
                Assert.Equal("1", ini["qol_foreground_window"]["auto_confine_gamepad"]);
                Assert.Equal("1", ini["qol_foreground_window"]["auto_confine_mouse"]);
                Assert.Equal("0", ini["qol_fortnite"]["bus_jump_fix"]);
                Assert.Equal("0x43", ini["qol_mouse"]["confine_mouse_key"]);

                // Unbinding the confine key writes 0x0 rather than removing the key.
                Ui.Click(page, "bt_cm_unbind");
                Apply(page);
                Assert.Equal("0x0", MainFormTests.Saved(form)["qol_mouse"]["confine_mouse_key"]);
            }
        }

        [Fact]
        public void GuiTypeChange_WarnsWhereItRewritesValues()
        {
            MainFormTests.Seed(ini =>
            {
                ini["settings"]["gui_type"] = "0";
                ini["right_thumb_stick"]["enabled"] = "1";
            });
            using (MainForm form = Ui.Start())
            {
                UCConfigOptions page = Open(form);
                ComboBox type = F<ComboBox>(page, "cb_gui_type");

                // Moving from type 0 to 1 would rewrite profile values, so a warning opens. No
                // puts the combo back on 0 and leaves nothing pending.
                List<string> warned = Ui.Modal(() => type.SelectedIndex = 1, Ui.Answer(DialogResult.No));
                Assert.Contains(form.K2XLang.ConfigOptionsText.msg_warning_gui, warned.Single());
                Assert.Equal(0, type.SelectedIndex);
                Assert.False(page.HasChanges());

                // No undoes the type change only.
                F<CheckBox>(page, "ts_keyboard").Checked = true;
                F<CheckBox>(page, "ts_auto_toggle_gamepad").Checked = true;
                // The same No with other edits pending resets the combo but keeps both switches as
                // set.
                Ui.Modal(() => type.SelectedIndex = 1, Ui.Answer(DialogResult.No));
                Assert.Equal(0, type.SelectedIndex);
                Assert.True(F<CheckBox>(page, "ts_keyboard").Checked);
                Assert.True(F<CheckBox>(page, "ts_auto_toggle_gamepad").Checked);

                // Yes accepts the change after a single dialog.
                warned = Ui.Modal(() => type.SelectedIndex = 1, Ui.Answer(DialogResult.Yes));
                Assert.Single(warned);
                Apply(page);
                Assert.Equal("1", MainFormTests.Saved(form)["settings"]["gui_type"]);
                // After apply, type 1 is stored and the right stick is switched off, which is the
                // rewrite the warning was about.
                Assert.Equal("0", MainFormTests.Saved(form)["right_thumb_stick"]["enabled"]);

                // The expert type rewrites nothing, so it asks nothing.
                Assert.Empty(Ui.Modal(() => type.SelectedIndex = 3, Ui.Answer(DialogResult.No)));
            }
        }

        [Fact]
        public void ProfileWhoseTypeNoLongerFits_GetsTheMinimalTypeAtStart()
        {
            // A stored type of 1 with the dpad on does not fit. The start raises it to 2 and
            // writes that to the file without any apply.
            MainFormTests.Seed(ini =>
            {
                ini["settings"]["gui_type"] = "1";
                ini["dpad"]["enabled"] = "1";
            });
            using (MainForm form = Ui.Start())
            {
                Assert.Equal("2", MainFormTests.Saved(form)["settings"]["gui_type"]);
            }
        }

        [Fact]
        public void ControllerTypeChange_CapsTheDiagonal()
        {
            // Seeds the left stick with its diagonal at the X360 circle-gate maximum.
            MainFormTests.Seed(ini => IniHelpers.SetThumbStickValues(ref ini, true, false, 90f, IniHelpers.X360_MAX_DIAG_ANGLE_CIRCLE_GATE, 135f, 100f));
            using (MainForm form = Ui.Start())
            {
                UCConfigOptions page = Open(form);
                // Controller type index 1 is saved as emulate 1, and the diagonal is rewritten to
                // 75.911 in the same apply.
                F<ComboBox>(page, "cb_type").SelectedIndex = 1;
                Apply(page);
                Assert.Equal("1", MainFormTests.Saved(form)["settings"]["emulate"]);
                Assert.Equal("75.911", MainFormTests.Saved(form)["left_thumb_stick"]["right_up"]);
            }
        }

        [Fact]
        public void BlockKeys_AllNoneAndMixed()
        {
            // A single block flag set to 0 makes the keys mixed: the custom label shows and the
            // switch starts unchecked.
            MainFormTests.Seed(ini => ini["left_thumb_stick"]["up_key_block"] = "0");
            using (MainForm form = Ui.Start())
            {
                UCConfigOptions page = Open(form);
                CheckBox block = F<CheckBox>(page, "ts_block_keys");
                Assert.True(F<Label>(page, "lb_block_custom").Visible);
                Assert.False(block.Checked);

                // Checking the switch sets every block flag, including the second key of button A,
                // so GetBlockKeys reports 1.
                block.Checked = true;
                Apply(page);
                IniData ini = MainFormTests.Saved(form);
                Assert.Equal(1, IniHelpers.GetBlockKeys(ref ini));
                Assert.Equal("1", ini["buttons"]["key2_button_A_block"]);

                // Unchecking it clears them all to 0, and with no mix left the custom label hides.
                block.Checked = false;
                Apply(page);
                ini = MainFormTests.Saved(form);
                Assert.Equal(0, IniHelpers.GetBlockKeys(ref ini));
                Assert.False(F<Label>(page, "lb_block_custom").Visible);
            }
        }

        [Fact]
        public void ConfineDialog_RoundTripsThroughTheProfile_CancelChangesNothing()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                UCConfigOptions page = Open(form);
                // The handler fills the confine dialog and confirms it with bt_ok. The values
                // reach the file only with the page's apply.
                Ui.Modal(() => Ui.Click(page, "bt_confine"), f =>
                {
                    F<CheckBox>(f, "ts_use_padding").Checked = true;
                    F<CheckBox>(f, "ts_subtract_resize").Checked = true;
                    F<NumericUpDown>(f, "nud_left").Value = -5;
                    F<NumericUpDown>(f, "nud_bottom").Value = 12;
                    F<TextBox>(f, "tb_title").Text = "Game Ü";
                    F<TextBox>(f, "tb_filename").Text = "game.exe";
                    F<Button>(f, "bt_ok").PerformClick();
                });
                Apply(page);
                IniData ini = MainFormTests.Saved(form);
                // The two switches are stored together as the bitwise OR of their flags in
                // confine_mouse_opt.
                Assert.Equal(K2XCommon.K2X__CONFINE_MOUSE_OPT__SUBTRACT_BORDER_RESIZE | K2XCommon.K2X__CONFINE_MOUSE_OPT__USE_PADDING,
                    IniHelpers.GetInt32Ini(ref ini, "qol_mouse", "confine_mouse_opt"));
                Assert.Equal(-5, IniHelpers.GetInt32Ini(ref ini, "qol_mouse", "confine_mouse_pad_left"));
                // The non-ASCII title is read back with the UTF-16 helper and must come back
                // unchanged.
                Assert.Equal("Game Ü", IniHelpers.GetStringUTF16(ref ini, "qol_foreground_window", "window_title"));

                string shown = null;
                // The handler records what the reopened dialog shows and edits the class field
                // before Ui.Answer cancels the dialog.
                Ui.Modal(() => Ui.Click(page, "bt_confine"), Ui.Answer(DialogResult.Cancel, f =>
                {
                    shown = F<TextBox>(f, "tb_title").Text + "|" + F<NumericUpDown>(f, "nud_bottom").Value + "|" + F<CheckBox>(f, "ts_use_client_rect").Checked;
                    F<TextBox>(f, "tb_class").Text = "changed";
                }));
                // The reopened dialog shows the stored title and bottom padding, and the
                // client-rect switch is still off.
                Assert.Equal("Game Ü|12|False", shown);
                // Cancelling after editing the class leaves nothing pending on the page.
                Assert.False(page.HasChanges());
            }
        }

        [Fact]
        public void SelectWindow_FillsTheConfineDialogWithThePickedWindow()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                UCConfigOptions page = Open(form);
                string picked = null;
                // The first handler gets the confine dialog and the second gets the window picker
                // opened from inside it. Setting DialogResult closes the confine dialog without
                // saving.
                Ui.Modal(() => Ui.Click(page, "bt_confine"),
                    f =>
                    {
                        F<Button>(f, "bt_select_window").PerformClick();
                        picked = F<TextBox>(f, "tb_title").Text + "|" + F<TextBox>(f, "tb_class").Text + "|" + F<TextBox>(f, "tb_filename").Text;
                        f.DialogResult = DialogResult.Cancel;
                    },
                    f =>
                    {
                        ListView windows = F<ListView>(f, "lv_windows");
                        Assert.Single(windows.Items); // the core's
                        windows.Items[0].Selected = true;
                        F<Button>(f, "bt_ok").PerformClick();
                    });
                // Picking the only listed window fills in the core's title, class and file name.
                Assert.Equal(K2XCommon.K2X_CORE_TITLE_NAME + "|" + K2XCommon.K2X_CORE_CLASS_NAME + "|" + K2XCommon.K2X_CORE_APP_NAME, picked);
            }
        }

        [Fact]
        public void RedirectDialog_RoundTrips_AndRefusesTheLeftSticksKeys()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                UCConfigOptions page = Open(form);
                List<string> seen = Ui.Modal(() => Ui.Click(page, "bt_leftstick_redirect"),
                    f =>
                    {
                        F<Button>(f, "bt_hold_key").PerformClick();
                        F<Button>(f, "bt_ok").PerformClick();           // on to the directions
                        F<Button>(f, "bt_edit_up_key").PerformClick();  // W moves the left stick
                        F<Button>(f, "bt_ok").PerformClick();
                        F<Button>(f, "bt_edit_up_key").PerformClick();
                        F<Button>(f, "bt_edit_left_key").PerformClick();
                        F<Button>(f, "bt_ok").PerformClick();
                    },
                    Ui.Bind(0x51, "Q"), Ui.Bind(0x57, "W"), Ui.Answer(DialogResult.OK), Ui.Bind(0x49, "I"), Ui.Bind(0x4A, "J"));
                // W already moves the left stick, so redirecting to it is refused with the
                // circular error; up is then rebound to I.
                Assert.Contains(form.K2XLang.DialogLeftStickRedirectText.lb_error_circular, seen[3]);
                Apply(page);

                IniData ini = MainFormTests.Saved(form);
                Assert.Equal("0x51", ini["leftstick_redirect"]["hold_key"]);
                Assert.Equal("0x49", ini["leftstick_redirect"]["up_key"]);
                Assert.Equal("0x4A", ini["leftstick_redirect"]["left_key"]);
                // No toggle key was set, so it is written as 0x0.
                Assert.Equal("0x0", ini["leftstick_redirect"]["toggle_key"]);
            }
        }
    }
}

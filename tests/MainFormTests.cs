/*
 * Drives MainForm as a user would. Each test starts from TestEnv.Fresh, or from Seed, which also
 * edits the default profile before the form starts. The test then starts the form with Ui.Start
 * and switches pages by clicking the form's nav buttons. It checks the page returned by Ui.Page,
 * fields fetched by name with Ui.Field, and the profile file on disk as read back by Saved. Edits
 * reach that file only when a page's apply button is clicked. Seed and Saved are public because
 * the options and buttons tests reuse them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using Xunit;

namespace keys2xinput_gui.Tests
{
    public class MainFormTests
    {
        /// <summary>A stored default profile, edited before the program starts.</summary>
        public static string Seed(Action<IniData> edit)
        {
            TestEnv.Fresh();
            // Fresh comes first so that DumpAllProfiles writes into this test's own folder. Its
            // returned path is the profile that gets edited.
            string path = K2XFolder.DumpAllProfiles();
            IniData ini = new FileIniDataParser().ReadFile(path);
            edit(ini);
            // The edited profile is saved before any form exists, so the form reads the edited
            // values on its first load.
            new FileIniDataParser().WriteFile(path, ini, System.Text.Encoding.ASCII);
            return path;
        }

        public static IniData Saved(MainForm form)
        {
            // Reads the active profile from disk on each call, so a test sees what was applied,
            // not what a page still holds.
            return new FileIniDataParser().ReadFile(form.core_config);
        }

        private static ColorSlider.ColorSlider Strafes(MainForm form)
        {
            return Ui.Field<ColorSlider.ColorSlider>(Ui.Page(form), "sl_strafes");
        }

        [Fact]
        public void FirstRun_OpensOnTheDefaultProfile()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                Assert.True(form.b_first_install);
                Assert.Equal(K2XFolder.GetDefaultIniFile(), form.core_config);
                Assert.True(File.Exists(form.core_config));
                Assert.Equal("k2x", form.ProfileText);
                Assert.IsType<UCConfigStick>(Ui.Page(form));
                // A fresh default profile shows a strafe angle of 90 on the left stick page.
                Assert.Equal("90.00", Ui.Field<TextBox>(Ui.Page(form), "tb_strafes").Text);
                // One wheel step is 0.05 degrees of the slider's own range (75 to 105).
                Assert.Equal(600, Strafes(form).MouseWheelBarPartitions);
            }
        }

        [Fact]
        public void NavButtons_OpenTheirPagesWithTheProfilesValues()
        {
            // The first flag of SetThumbStickValues is false here. The right stick page then shows
            // 80.00 while the left keeps 90.00, so these values land on the right stick.
            Seed(ini =>
            {
                ini["settings"]["gui_type"] = "0";
                ini["right_thumb_stick"]["enabled"] = "1";
                IniHelpers.SetThumbStickValues(ref ini, false, false, 80f, 45f, 135f, 100f);
                ini["dpad"]["enabled"] = "1";
                ini["dpad"]["up_key"] = "0x26";
                ini["buttons"]["key_button_A"] = "0x20";
            });
            using (MainForm form = Ui.Start())
            {
                // Each nav button swaps in its own page, filled from the same seeded profile.
                Ui.Click(form, "bt_right_stick");
                Assert.False(((UCConfigStick)Ui.Page(form)).bIsLeftThumbStick);
                Assert.Equal("80.00", Ui.Field<TextBox>(Ui.Page(form), "tb_strafes").Text);

                Ui.Click(form, "bt_dpad_hat");
                Assert.IsType<UCConfigDpad>(Ui.Page(form));
                Assert.Equal("Up", Ui.Field<Button>(Ui.Page(form), "bt_edit_up_key").Text);

                Ui.Click(form, "bt_buttons");
                Assert.IsType<UCConfigButtons>(Ui.Page(form));
                Assert.Contains(Ui.Field<gui_controls.RoundButton[]>(Ui.Page(form), "buttons"), b => b.Text == "Space");

                Ui.Click(form, "bt_expert");
                // The expert page shows the profile as raw ini text, so the seeded key line
                // appears verbatim.
                Assert.Contains("key_button_A = 0x20", Ui.Field<TextBox>(Ui.Page(form), "tb_config").Text);

                Ui.Click(form, "bt_left_stick");
                Assert.True(((UCConfigStick)Ui.Page(form)).bIsLeftThumbStick);
                // Returning to the left stick rebuilds that page with the left stick's values, not
                // the 80 just shown for the right.
                Assert.Equal("90.00", Ui.Field<TextBox>(Ui.Page(form), "tb_strafes").Text);
            }
        }

        [Fact]
        public void ApplyWritesTheProfile_UndoRestoresThePage()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                // Slider values are hundredths of a degree: 8000 gives a right angle of 80.000,
                // and the left side is written as 360 − 80 = 280.000.
                Strafes(form).Value = 8000;
                Assert.True(Ui.Field<Button>(Ui.Page(form), "bt_apply").Visible);
                Ui.Click(Ui.Page(form), "bt_apply");
                Assert.Equal("80.000", Saved(form)["left_thumb_stick"]["right"]);
                Assert.Equal("280.000", Saved(form)["left_thumb_stick"]["left"]);
                // Once the change is applied, the apply button hides because nothing is pending.
                Assert.False(Ui.Field<Button>(Ui.Page(form), "bt_apply").Visible);

                Strafes(form).Value = 10000;
                // Undo resets the page to the last applied value, 8000. The file keeps 80.000
                // because undo writes nothing.
                Ui.Click(Ui.Page(form), "bt_undo");
                Assert.Equal(8000m, Strafes(form).Value);
                Assert.Equal("80.000", Saved(form)["left_thumb_stick"]["right"]);
            }
        }

        [Fact]
        public void PendingEdit_IsAppliedFromAnotherPage()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                // Leaving the page with an edit still pending does not write it: the file keeps
                // 90.000. The form's change flag stays set, and the new page offers apply.
                Strafes(form).Value = 8500;
                Ui.Click(form, "bt_buttons");
                Assert.Equal("90.000", Saved(form)["left_thumb_stick"]["right"]);
                Assert.True(form.bHasSettingsChanges);
                Assert.True(Ui.Field<Button>(Ui.Page(form), "bt_apply").Visible);

                // Applying from the buttons page still writes the stick edit made earlier, 8500 →
                // 85.000, and clears the flag.
                Ui.Click(Ui.Page(form), "bt_apply");
                Assert.Equal("85.000", Saved(form)["left_thumb_stick"]["right"]);
                Assert.False(form.bHasSettingsChanges);
            }
        }

        [Fact]
        public void ColorModeButton_RecoloursTheWindowThePageAndTheNewsWindow_TheNextStartKeepsIt()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                // The news window is opened first so that the colour switch has to reach it as
                // well.
                Ui.Click(form, "bt_news");
                Ui.Click(form, "bt_color_mode");
                // Index 1 of cm_background is the colour that the dark mode uses, as the second
                // start shows.
                Assert.Equal(form.cm_background[1], form.BackColor);
                Assert.Equal(form.cm_background[1], Ui.Page(form).BackColor);
                Assert.Equal(form.cm_background[1], Ui.Field<Form>(form, "news_window").BackColor);
            }
            // A second form in the same environment starts in dark mode, so the mode is stored
            // outside the form instance.
            using (MainForm form = Ui.Start())
            {
                Assert.Equal((int)MainForm.ColorMode.Dark, form.colorMode);
                Assert.Equal(form.cm_background[1], Ui.Page(form).BackColor);
            }
        }

        [Fact]
        public void InfoButton_ShowsTheProgramsVersion()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                Version v = typeof(MainForm).Assembly.GetName().Version;
                // Ui.Modal runs the click, answers the first dialog that opens with Cancel, and
                // returns the texts shown; element 0 is the info dialog's text.
                string text = Ui.Modal(() => Ui.Click(form, "bt_info"), Ui.Answer(DialogResult.Cancel))[0];
                // The version is written as major.minor.build, with no revision part.
                Assert.Contains("Keys2XInput v" + v.Major + "." + v.Minor + "." + v.Build, text);
            }
        }
    }
}

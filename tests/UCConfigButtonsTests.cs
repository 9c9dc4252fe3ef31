/*
 * Tests the buttons page. Open switches to the page and turns on its enable switch. Key bindings
 * are made through Ui.Modal, whose handlers meet the dialogs in the order they open, with Ui.Bind
 * supplying a key code and its name. Results are read from the page's buttons and from the profile
 * file after apply.
 */
using System.Windows.Forms;
using gui_controls;
using Xunit;

namespace keys2xinput_gui.Tests
{
    public class UCConfigButtonsTests
    {
        private static UCBase Open(MainForm form)
        {
            Ui.Click(form, "bt_buttons");
            UCBase page = Ui.Page(form);
            // Turns the page's enable switch on, so the button bindings below are made with it
            // set.
            Ui.Field<CheckBox>(page, "ts_enabled").Checked = true;
            return page;
        }

        [Fact]
        public void TriggerBoundOnItsSecondKeyOnly_KeepsItAfterApply()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                UCBase page = Open(form);
                // Handlers meet the dialogs in opening order: the first is answered OK, and the
                // next is bound to key 0x4B, "K".
                Ui.Modal(() => Ui.Click(page, "bt_left2_trigger"), Ui.Answer(DialogResult.OK), Ui.Bind(0x4B, "K"));
                Ui.Click(page, "bt_apply");
                // Binding only the trigger's second key still switches the left trigger on in the
                // saved profile.
                Assert.Equal("1", MainFormTests.Saved(form)["left_trigger"]["enabled"]);

                // Leaving for the expert page and coming back rebuilds the buttons page from the
                // file, so "K" must have been kept.
                Ui.Click(form, "bt_expert");
                Ui.Click(form, "bt_buttons");
                Assert.Equal("K", Ui.Field<Button>(Ui.Page(form), "bt_left2_trigger").Text);
            }
        }

        [Fact]
        public void DescriptionSwitch_RelabelsTheButtons_AndKeepsUnappliedKeys()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                UCBase page = Open(form);
                RoundButton[] buttons = Ui.Field<RoundButton[]>(page, "buttons");
                // Binds Space to the first round button, which the saved key_button_A later shows
                // is button A.
                Ui.Modal(() => buttons[0].PerformClick(), Ui.Bind(0x20, "Space"));
                CheckBox x360 = Ui.Field<CheckBox>(page, "ts_show_x360_desc");
                Assert.True(x360.Checked);

                // Turning the X360 descriptions off relabels the labels with DS4 names but leaves
                // the unapplied key text on the buttons.
                x360.Checked = false;
                Assert.False(x360.Checked);
                Assert.Equal(IniHelpers.k2x_ds4_button_names[0], Ui.Field<Label[]>(page, "labels")[0].Text);
                Assert.Equal("Space", buttons[0].Text);

                Ui.Click(page, "bt_apply");
                Assert.Equal("0x20", MainFormTests.Saved(form)["buttons"]["key_button_A"]);
            }
        }
    }
}

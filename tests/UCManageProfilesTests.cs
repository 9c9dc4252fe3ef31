/*
 * Tests the profile page of the main window. Each test resets the environment with TestEnv.Fresh,
 * opens the window with Ui.Start and reaches the page through the bt_profiles button, then drives
 * the page's private fields and handlers by reflection through Ui. Results are read in three
 * places: the .ini files in the default profile folder, the form's core_config and ProfileText,
 * and the list's activated_profile. Modal windows that a step opens, such as the new-profile
 * dialog, message boxes and the save dialog, are answered through Ui.Modal while the step runs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using Xunit;

namespace keys2xinput_gui.Tests
{
    public class UCManageProfilesTests
    {
        /// <summary>
        /// Every path check in these tests starts from this folder, so a test that writes elsewhere
        /// would not be seen by Ini.
        /// </summary>
        private static string Folder => K2XFolder.GetDefaultIniFolder();

        // Built as the program builds its paths.
        private static string Ini(string name) => Folder + "\\" + name + ".ini";

        /// <summary>
        /// Throws InvalidCastException if the button leaves another page as the current one.
        /// </summary>
        private static UCManageProfiles Open(MainForm form)
        {
            Ui.Click(form, "bt_profiles");
            return (UCManageProfiles)Ui.Page(form);
        }

        private static ProfileListBox List(UCManageProfiles page) => Ui.Field<ProfileListBox>(page, "lbox_profiles");

        /// <summary>
        /// Casts each row to string, so the list is expected to hold profile names as plain
        /// strings.
        /// </summary>
        private static List<string> Items(UCManageProfiles page) => List(page).Items.Cast<string>().ToList();

        /// <summary>
        /// Calls the menu's ItemClicked handler directly with the named item, without showing the
        /// menu, so the item's Enabled state is not checked here.
        /// </summary>
        private static void Menu(UCManageProfiles page, string item)
        {
            ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(page, "context_profile");
            Ui.Call(page, "context_profile_ItemClicked", menu, new ToolStripItemClickedEventArgs(Ui.Field<ToolStripMenuItem>(page, item)));
        }

        /// <summary>The menu as a right-click on the selected row opens it.</summary>
        private static ToolStripMenuItem MenuOnSelected(UCManageProfiles page, string item)
        {
            // A row must be selected: with SelectedIndex at -1, GetItemRectangle throws.
            ProfileListBox box = List(page);
            Rectangle row = box.GetItemRectangle(box.SelectedIndex);
            // Puts the cursor 60 pixels into the selected row and halfway down it, where a
            // right-click would leave it, before the Opened handler runs.
            Cursor.Position = box.PointToScreen(new Point(row.X + 60, row.Y + row.Height / 2));
            Ui.Call(page, "context_profile_Opened", null, System.EventArgs.Empty);
            return Ui.Field<ToolStripMenuItem>(page, item);
        }

        /// <summary>
        /// The result is OnRename's own bool. The tests expect false for an empty name, one with a
        /// slash and a taken name, and true when the file move itself fails.
        /// </summary>
        private static bool Rename(UCManageProfiles page, string name)
        {
            Ui.Field<TextBox>(page, "tb_profile").Text = name;
            return (bool)Ui.Call(page, "OnRename");
        }

        [Fact]
        public void NewProfile_FromEachTemplate()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                UCManageProfiles page = Open(form);
                // Choices 0 to 4 each make one profile. For example, c = 0 gives "New Profile" and
                // c = 3 gives "New Profile3".
                for (int choice = 0; choice < 5; choice++)
                {
                    // The lambda keeps its own copy, because the for variable changes on every
                    // pass.
                    int c = choice;
                    // The dialog is answered OK after its radio button for this choice is checked
                    // and its three numeric boxes are set.
                    Ui.Modal(() => Ui.Click(page, "bt_new_profile"), Ui.Answer(DialogResult.OK, f =>
                    {
                        Ui.Field<RadioButton[]>(f, "rb_choices")[c].Checked = true;
                        ((DialogNewProfile)f).nup_strafes.Value = 32767;
                        ((DialogNewProfile)f).nup_diag_up.Value = 16384;
                        ((DialogNewProfile)f).nup_diag_down.Value = 32767;
                    }));
                    string name = "New Profile" + (c == 0 ? "" : c.ToString());
                    Assert.True(Ui.Field<TextBox>(page, "tb_profile").Visible); // named at once
                    // Cancelling the rename keeps the default name, which the next two asserts
                    // look for.
                    Ui.Call(page, "OnRenameCancel");
                    Assert.Equal(Ini(name), form.core_config);
                    Assert.Equal(name, form.ProfileText);
                }

                // Reads the five files back in the same order as the choices, so made[i] is the
                // profile from choice i.
                IniData[] made = Enumerable.Range(0, 5)
                    .Select(i => new FileIniDataParser().ReadFile(Ini("New Profile" + (i == 0 ? "" : i.ToString())))).ToArray();
                Assert.Equal("45.000", made[0]["left_thumb_stick"]["right_up"]);
                Assert.Equal("67.000", made[1]["left_thumb_stick"]["right_up"]);
                Assert.Equal("72.000", made[2]["left_thumb_stick"]["right_up"]);
                Assert.Equal("75.900", made[3]["left_thumb_stick"]["right"]);
                Assert.Equal("45.000", made[4]["left_thumb_stick"]["right"]);
                Assert.Equal("63.434", made[4]["left_thumb_stick"]["right_up"]);
                Assert.Equal("135.000", made[4]["left_thumb_stick"]["right_down"]);
                // Of the five templates, only the last one is checked for a gui_type of 2.
                Assert.Equal("2", made[4]["settings"]["gui_type"]);
            }
        }

        [Fact]
        public void Rename_RefusesMissingInvalidAndTakenNames()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                UCManageProfiles page = Open(form);
                // Starts the rename on the row selected when the page opens, which the asserts
                // after the failed move expect to be k2x.
                Ui.Call(page, "SetupRenameSelected");

                Assert.False(Rename(page, ""));
                Assert.False(Rename(page, "a/b"));
                // A file with this name makes "taken" an existing profile.
                File.WriteAllText(Ini("taken"), "[settings]\n");
                Assert.False(Rename(page, "taken"));
                // None of the refused names moved the original file.
                Assert.True(File.Exists(Ini("k2x")));
                // A name too long for the file system: the move fails, the active profile stays.
                Assert.True(Rename(page, new string('n', 300)));
                Assert.Equal(Ini("k2x"), form.core_config);
                Assert.Equal("k2x", List(page).activated_profile);
                // The registry value must match the form, so the failed move left both unchanged.
                Assert.Equal(form.core_config, Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Keys2XInput").GetValue("CurrentConfiguration"));
                // Selects k2x again and restarts the rename, so the next name applies to it.
                List(page).SelectedItem = "k2x";
                Ui.Call(page, "SetupRenameSelected");

                Assert.True(Rename(page, "mine"));
                Assert.False(File.Exists(Ini("k2x")));
                Assert.Equal(Ini("mine"), form.core_config);
                Assert.Equal("mine", form.ProfileText);
                Assert.Equal("mine", List(page).activated_profile);
                // After the rename, the core still answers with a good status for the renamed
                // active profile.
                Assert.Equal(K2XCommon.K2X_STATUS_OK, K2XCoreClient.GetStatus(form.core_hWnd));
            }
        }

        [Fact]
        public void Copy_Delete_AndTheActiveProfileCantBeDeleted()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                UCManageProfiles page = Open(form);
                // On the active profile, Copy is enabled but Delete is not.
                Assert.True(MenuOnSelected(page, "toolStripMenuItem_Copy").Enabled);
                Assert.False(MenuOnSelected(page, "toolStripMenuItem_Delete").Enabled);

                // Copy opens the rename box on the new row. Cancelling keeps the name "k2x Copy",
                // and the file text must equal the source.
                Menu(page, "toolStripMenuItem_Copy");
                Ui.Call(page, "OnRenameCancel");
                Assert.Equal(File.ReadAllText(Ini("k2x")), File.ReadAllText(Ini("k2x Copy")));
                Assert.Equal("k2x Copy", List(page).SelectedItem);

                // The copy is selected but not active, so Delete is enabled for it.
                Assert.True(MenuOnSelected(page, "toolStripMenuItem_Delete").Enabled);
                // No confirmation window is answered, yet the file and its row are gone.
                Menu(page, "toolStripMenuItem_Delete");
                Assert.False(File.Exists(Ini("k2x Copy")));
                Assert.Equal(new[] { "k2x" }, Items(page));
            }
        }

        [Fact]
        public void Import_AGoodFileIsAddedAndActivated_ABrokenOneIsRefused()
        {
            string dir = TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                UCManageProfiles page = Open(form);
                // The imported profile takes the file's name without its .k2x extension, so it is
                // found as Ini("pro").
                string good = Path.Combine(dir, "pro.k2x");
                File.Copy(Ini("k2x"), good);
                Assert.True(page.SetupImportProfile(good));
                // Importing alone is not checked for activation; activation comes from this
                // separate call.
                page.SetupActivateSelected();
                Assert.Equal(Ini("pro"), form.core_config);
                Assert.Contains("pro", Items(page));

                string broken = Path.Combine(dir, "broken.k2x");
                // The section header has no closing bracket, so the parse fails.
                File.WriteAllText(broken, "[settings\ngui_type = 1\n");
                bool imported = true;
                // Exactly one window, a message box answered OK, is expected; Single throws if
                // there are none or several.
                List<string> shown = Ui.Modal(() => imported = page.SetupImportProfile(broken), Ui.Answer(DialogResult.OK));
                Assert.False(imported);
                // The shown message must not carry the parser's own version text.
                Assert.DoesNotContain("IniParser version", shown.Single());
                Assert.False(File.Exists(Ini("broken")));
                Assert.Equal(Ini("pro"), form.core_config);
            }
        }

        [Fact]
        public void Export_CopiesTheSelectedProfile()
        {
            string dir = TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                UCManageProfiles page = Open(form);
                string target = Path.Combine(dir, "out.k2x");
                Ui.Modal(() => Menu(page, "toolStripMenuItem_Export"), f =>
                {
                    // Types the target path into the save dialog's file name box and presses its
                    // save button, as a user would.
                    CommonDialog dialog = Ui.Field<CommonDialog>(f, "owner");
                    Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = target;
                    Ui.Field<Button>(dialog, "openSaveButton").PerformClick();
                });
                Assert.Equal(File.ReadAllText(Ini("k2x")), File.ReadAllText(target));
            }
        }

        [Fact]
        public void ActivatingARow_LoadsItsProfile()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                // Both extra profiles are written after the window starts and before the page
                // opens, so the page lists them.
                File.Copy(Ini("k2x"), Ini("other"));
                File.WriteAllText(Ini("broken"), "[settings\n");
                UCManageProfiles page = Open(form);
                ProfileListBox box = List(page);
                int row = Items(page).IndexOf("other");
                // A plain click on the name only selects the row.
                Ui.Call(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 100, row * 26 + 13, 0));
                Assert.Equal(Ini("k2x"), form.core_config);
                // The same row clicked at x 8 activates it.
                Ui.Call(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 8, row * 26 + 13, 0));

                Assert.Equal(Ini("other"), form.core_config);
                Assert.Equal("other", box.activated_profile);

                // A profile that can't be read leaves the active one, and the status line, as they were.
                string status = Ui.Field<Label>(form, "lb_status").Text;
                row = Items(page).IndexOf("broken");
                Ui.Call(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 8, row * 26 + 13, 0));
                Assert.Equal(Ini("other"), form.core_config);
                Assert.Equal("other", form.ProfileText);
                Assert.Equal("other", box.activated_profile);
                Ui.Call(form, "UpdateStatus");
                Assert.Equal(status, Ui.Field<Label>(form, "lb_status").Text);
            }
        }

        /// <summary>
        /// Rename and Copy from the menu opened on the selected row, then a click on another row's
        /// icon: the list takes it, as it takes every click once the menu is gone.
        /// </summary>
        [Fact]
        public void MenuActions_LeaveTheListAnswering()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                File.Copy(Ini("k2x"), Ini("other"));
                UCManageProfiles page = Open(form);
                ProfileListBox box = List(page);
                ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(page, "context_profile");
                // Each pass opens the real menu on the selected row and clicks the item through
                // the menu's own mouse handlers.
                foreach (string item in new[] { "toolStripMenuItem_Rename", "toolStripMenuItem_Copy" })
                {
                    Rectangle selected = box.GetItemRectangle(box.SelectedIndex);
                    Cursor.Position = box.PointToScreen(new Point(60, selected.Y + 13));
                    menu.Show(box, new Point(60, selected.Y + 13));
                    // Lets the shown menu lay out its items, so the Bounds read next are real.
                    Application.DoEvents();
                    Rectangle bounds = Ui.Field<ToolStripMenuItem>(page, item).Bounds;
                    foreach (string mouse in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                        Ui.Call(menu, mouse, new MouseEventArgs(MouseButtons.Left, 1, bounds.X + 10, bounds.Y + bounds.Height / 2, 0));
                    Application.DoEvents();
                    // Rename renames the selected profile to "mine". Copy makes a copy that is
                    // then named "mine 2".
                    Assert.True(Rename(page, item == "toolStripMenuItem_Rename" ? "mine" : "mine 2"));
                }
                Assert.Equal(new[] { "mine", "mine 2" }, Items(page).Where(n => n.StartsWith("mine")).OrderBy(n => n));

                int row = Items(page).IndexOf("other");
                Point icon = new Point(8, row * 26 + 13);
                // The list must be the topmost visible child under that point, with no edit box or
                // menu left covering it.
                Assert.Same(box, page.GetChildAtPoint(page.PointToClient(box.PointToScreen(icon)), GetChildAtPointSkip.Invisible));
                Ui.Call(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, icon.X, icon.Y, 0));
                Assert.Equal(Ini("other"), form.core_config);
            }
        }

        [Fact]
        public void Orders_ByDateAndByName()
        {
            TestEnv.Fresh();
            using (MainForm form = Ui.Start())
            {
                foreach (string name in new[] { "b", "a", "c" })
                {
                    // The 30 ms gap gives each file a distinct write time, so the order by date is
                    // b, a, c.
                    Thread.Sleep(30);
                    File.WriteAllText(Ini(name), "[settings]\n");
                }
                UCManageProfiles page = Open(form);
                ComboBox order = Ui.Field<ComboBox>(page, "cb_ordering");

                // Index 0 lists oldest first and 1 newest first. Index 2 lists names A to Z and 3
                // Z to A, as the four asserts expect.
                order.SelectedIndex = 0;
                Assert.Equal(new[] { "k2x", "b", "a", "c" }, Items(page));
                order.SelectedIndex = 1;
                Assert.Equal(new[] { "c", "a", "b", "k2x" }, Items(page));
                order.SelectedIndex = 2;
                Assert.Equal(new[] { "a", "b", "c", "k2x" }, Items(page));
                order.SelectedIndex = 3;
                Assert.Equal(new[] { "k2x", "c", "b", "a" }, Items(page));
            }
        }
    }
}

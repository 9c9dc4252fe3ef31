/*
 * Lists the profile .ini files kept in the folder of the current core config, and lets the user
 * activate, rename, copy, delete, import, export and create them. PopulateProfiles rebuilds the
 * list box in one of four orders and is called again after every file change, restoring the
 * selection by name. Renaming is a mode. SetupRenameSelected disables the list box and overlays a
 * text box, and that disabled state is the flag OnRename and the mouse, key and focus handlers
 * check before committing or cancelling. Activation goes through MForm.LoadNewProfile, and the
 * list box's activated_profile marker is rolled back if loading fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using IniParser.Parser;

namespace keys2xinput_gui
{

    public partial class UCManageProfiles : UCBase
    {
        /// <summary>
        /// Point size of the list box font when MForm.customFontSize is 8.25; SetFontMode adds the
        /// difference from 8.25 to it.
        /// </summary>
        private const float DEFAULT_FONT_SIZE_LISTBOX_ITEMS = 10.4f;
        /// <summary>
        /// The numeric values 0 to 3 match the positions in OrderTypeText and the combo box items,
        /// so cb_ordering.SelectedIndex is cast straight to this enum.
        /// </summary>
        private enum OrderType { ORDER_BY_DATE_ASC = 0, ORDER_BY_DATE_DESC, ORDER_BY_NAME_ASC, ORDER_BY_NAME_DESC };

        /// <summary>
        /// Combo box captions indexed by OrderType; SetLanguageMode overwrites them with translated
        /// text before reloading the combo.
        /// </summary>
        private string[] OrderTypeText = { "Date Oldest", "Date Newest", "Name A-Z", "Name Z-A" };

        // ToolTip is required.
        private ToolTip info_tooltip = new ToolTip();
        
        /// <summary>
        /// Sets up the control and hides the inherited apply and undo buttons, because profile
        /// changes here act on files at once.
        /// </summary>
        public UCManageProfiles()
        {
            InitializeComponent();
            // The tooltip is created in code rather than by the designer, so it is disposed by
            // hand in the Disposed handler.
            this.Disposed += UCManageProfiles_Disposed;

            info_tooltip.IsBalloon = false;

            bt_undo.Visible = false;
            bt_apply.Visible = false;
            
            // The rename box stays hidden until SetupRenameSelected places it over the selected
            // item.
            tb_profile.Visible = false;

            // Activation is driven by the list box's own SelectedProfileChanged event, not by
            // SelectedIndexChanged, so rebuilding the list in PopulateProfiles does not load a
            // profile.
            lbox_profiles.SelectedProfileChanged += lbox_profiles_SelectedProfileChanged;
            
            // The blocking panel is given exactly the list box bounds; it is shown only while the
            // context menu is open (Opening/Closing handlers).
            pn_context_block.Location = lbox_profiles.Location;
            pn_context_block.Size = lbox_profiles.Size;
            pn_context_block.Visible = false;
            this.Controls.SetChildIndex(lbox_profiles, -1); // Put on top so you can block the context menu

            // 2.1.0 Import Pro File Stuff
            bt_download.backColor = Color.LightSteelBlue;
            bt_download.borderColor = Color.FromArgb(38, 36, 43);
            bt_download.borderThickness = 2.25f;
            bt_download.ForeColor = Color.FromArgb(38, 36, 43);
            bt_download.hoverColor = Color.LightGray;
        }

        /// <summary>
        /// Runs when the control is disposed, for example when another page replaces it.
        /// </summary>
        private void UCManageProfiles_Disposed(object sender, EventArgs e)
        {
            this.info_tooltip.Dispose();
            // Asks the main form to redraw the Profiles navigation button in its normal colour now
            // that this page is gone.
            this.MForm.bt_profile_button_MouseLeave(this.MForm.bt_profiles, EventArgs.Empty); // Restore Color
        }

        /// <summary>
        /// Profile loading is hooked to OnLoad after the base call instead of the Load event, which
        /// is left empty.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs once base loading has finished, so MForm and the combo box are ready.
            UCManageProfiles_Load2(); // Do not use Load event this will cause Visual Init Issues
        }

        /// <summary>
        /// Wired by the designer but intentionally empty; the work is in UCManageProfiles_Load2.
        /// </summary>
        private void UCManageProfiles_Load(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Resets the Profiles title bar button colour and picks a default ordering on first
        /// display.
        /// </summary>
        private void UCManageProfiles_Load2() // Do not use Load event this will cause Visual Init Issues
        {
            // The index is only set when none was chosen yet, so returning to the page keeps the
            // user's ordering. Setting it fires cb_ordering_SelectedIndexChanged, which fills the
            // list (value 2, name A to Z).
            MForm.bt_title_bar_MouseLeave(this.MForm.bt_profiles, EventArgs.Empty); // Restore Color

            // Default to Alphabetical A-Z
            if (this.cb_ordering.SelectedIndex == -1)
                this.cb_ordering.SelectedIndex = (int) UCManageProfiles.OrderType.ORDER_BY_NAME_ASC;
        }

        /// <summary>
        /// Called when the page is left; any rename in progress is dropped without touching the
        /// file.
        /// </summary>
        public override void UnLoad()
        {
            base.UnLoad();
            // Cancelling instead of committing means a half-typed name is discarded rather than
            // moved on disk.
            OnRenameCancel(); // Reset rename
        }

        public override void SetColorMode()
        {
            // *** Required Calls ***
            base.SetColorMode();
            
            // *** This UC Color Settings ***
            this.BackColor = MForm.cm_background[this.MForm.colorMode];

            // Passed by ref so K2XColor can apply the combo box colours to this field.
            K2XColor.SetColor_ComboBox(this.MForm, ref this.cb_ordering);

            this.lb_profiles.ForeColor = this.MForm.cm_foreground[this.MForm.colorMode];
            this.lb_order_by.ForeColor = this.MForm.cm_foreground[this.MForm.colorMode];

            this.lbox_profiles.BackColor = this.MForm.cm_background[this.MForm.colorMode];
            this.lbox_profiles.ForeColor = this.MForm.cm_foreground[this.MForm.colorMode];
            // colorMode 0 selects the light-mode radio icons; any other value selects the
            // dark-mode ones. The list box draws these next to the activated and other profiles.
            this.lbox_profiles.bmp_activated_profile = (MForm.colorMode == 0) ? Properties.Resources.icons8_radioON_lmode_16 : Properties.Resources.icons8_radioON_dmode_16;
            this.lbox_profiles.bmp_non_activated_profile = (MForm.colorMode == 0) ? Properties.Resources.icons8_radioOFF_lmode_16 : Properties.Resources.icons8_radioOFF_dmode_16;

            // The rename box takes the colours of the opposite mode (index 1 - colorMode), so it
            // stands out against the list it overlays.
            this.tb_profile.BackColor = this.MForm.cm_background[(1 - this.MForm.colorMode)];
            this.tb_profile.ForeColor = this.MForm.cm_foreground[(1 - this.MForm.colorMode)];

            K2XColor.SetColor_NavButton(this.MForm, ref this.bt_new_profile);

            this.context_profile.BackColor = this.MForm.cm_background[this.MForm.colorMode];
            this.toolStripMenuItem_Rename.ForeColor = this.MForm.cm_foreground[this.MForm.colorMode];
            this.toolStripMenuItem_Copy.ForeColor   = this.MForm.cm_foreground[this.MForm.colorMode];
            this.toolStripMenuItem_Delete.ForeColor = this.MForm.cm_foreground[this.MForm.colorMode];
            this.toolStripMenuItem_Import.ForeColor = this.MForm.cm_foreground[this.MForm.colorMode];
            this.toolStripMenuItem_Export.ForeColor = this.MForm.cm_foreground[this.MForm.colorMode];

            // Set Menu Icons
            this.toolStripMenuItem_Rename.Image = Properties.Resources.icons8_rename_lmode_16;
            // Menu icons use the light-mode images in both colour modes.
            this.toolStripMenuItem_Copy.Image   = Properties.Resources.icons8_copy_lmode_16;
            this.toolStripMenuItem_Delete.Image = Properties.Resources.icons8_delete_lmode_16;
            this.toolStripMenuItem_Import.Image = Properties.Resources.icons8_import_lmode_16;
            this.toolStripMenuItem_Export.Image = Properties.Resources.icons8_export_lmode_16;
        }

        /// <summary>
        /// Scales the list, rename box and title label fonts by the user's custom size.
        /// </summary>
        public override void SetFontMode()
        {
            // *** Required Calls ***
            base.SetFontMode();

            // *** This UC Font Settings ***
            float size_difference = 0;

            // Example: a custom size of 9.25 gives a difference of 1, so list items are drawn at
            // 11.4 points.
            size_difference = MForm.customFontSize - 8.25f;
            // A new Font is built from the current family, style and unit; only the size changes.
            this.lbox_profiles.Font = new Font(this.lbox_profiles.Font.FontFamily, DEFAULT_FONT_SIZE_LISTBOX_ITEMS + size_difference, 
                this.lbox_profiles.Font.Style, this.lbox_profiles.Font.Unit, 0);
            // The rename box and title share the list font, so the box text lines up with the item
            // it covers.
            this.tb_profile.Font = lbox_profiles.Font;
            this.lb_profiles.Font = lbox_profiles.Font;
            

            // If a rename is open while the font or layout changes, the box is moved back over the
            // selected item.
            if(this.tb_profile.Visible) // Move if Visible. Example: Changing Resolution
            {
                // Same placement arithmetic as SetupRenameSelected, but only the location is
                // updated and the width is kept.
                Rectangle rect = lbox_profiles.GetItemRectangle(lbox_profiles.SelectedIndex);
                rect.X += lbox_profiles.Location.X + 1 + 26;
                rect.Y += lbox_profiles.Location.Y + ((26 - tb_profile.Height) / 2);
                tb_profile.Location = rect.Location; // Preserve Size
            }
        }

        /// <summary>
        /// Applies translated text and right-to-left layout to labels, buttons, menu items and the
        /// ordering choices.
        /// </summary>
        public override void SetLanguageMode()
        {
            // *** Required Calls ***
            base.SetLanguageMode();

            // *** This UC Language Settings will go here ***
            this.lb_profiles.Text = this.MForm.K2XLang.ConfigManageProfilesText.lb_title;
            // Each control's RightToLeft follows the language's RTL flag.
            this.lb_profiles.RightToLeft = ((this.MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No);

            this.lb_order_by.Text = this.MForm.K2XLang.ConfigManageProfilesText.lb_order_by;
            this.lb_order_by.RightToLeft = ((this.MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No);

            this.bt_new_profile.Text = this.MForm.K2XLang.ConfigManageProfilesText.bt_new;
            this.bt_new_profile.RightToLeft = ((this.MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No);

            this.bt_download.Text = this.MForm.K2XLang.ConfigManageProfilesText.bt_download;
            this.bt_download.RightToLeft = ((this.MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No);

            this.context_profile.RightToLeft = ((this.MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No);
            this.toolStripMenuItem_Rename.Text = this.MForm.K2XLang.ConfigManageProfilesText.lb_rename;
            this.toolStripMenuItem_Copy.Text = this.MForm.K2XLang.ConfigManageProfilesText.lb_copy;
            this.toolStripMenuItem_Delete.Text = this.MForm.K2XLang.ConfigManageProfilesText.lb_delete;
            this.toolStripMenuItem_Import.Text = this.MForm.K2XLang.ConfigManageProfilesText.lb_import;
            this.toolStripMenuItem_Export.Text = this.MForm.K2XLang.ConfigManageProfilesText.lb_export;

            // Items.Clear and restoring SelectedIndex would otherwise each call PopulateProfiles
            // and reload the list while the captions are being swapped.
            cb_ordering.SelectedIndexChanged -= cb_ordering_SelectedIndexChanged; // Prevents Clear ActivateSelectedEvent
            // Clearing the items resets SelectedIndex to -1, so the current choice is saved first
            // and put back after the new captions are added.
            int index = cb_ordering.SelectedIndex;
            // Captions are written into OrderTypeText at the enum positions so index and meaning
            // stay aligned.
            OrderTypeText[(int) OrderType.ORDER_BY_DATE_ASC] = this.MForm.K2XLang.ConfigManageProfilesText.lb_order_date_asc;
            OrderTypeText[(int) OrderType.ORDER_BY_DATE_DESC] = this.MForm.K2XLang.ConfigManageProfilesText.lb_order_date_desc;
            OrderTypeText[(int) OrderType.ORDER_BY_NAME_ASC] = this.MForm.K2XLang.ConfigManageProfilesText.lb_order_name_asc;
            OrderTypeText[(int) OrderType.ORDER_BY_NAME_DESC] = this.MForm.K2XLang.ConfigManageProfilesText.lb_order_name_desc;
            // The combo is refilled with the whole translated array.
            cb_ordering.Items.Clear();
            cb_ordering.RightToLeft = ((this.MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No);
            cb_ordering.Items.AddRange(OrderTypeText);
            // Restores the saved ordering; on the first call this is -1 and the load step later
            // sets the default.
            cb_ordering.SelectedIndex = index;
            cb_ordering.SelectedIndexChanged += cb_ordering_SelectedIndexChanged; // Link it back
        }

        /// <summary>
        /// The base change-tracking for apply and undo is skipped because edits on this page are
        /// applied to files directly.
        /// </summary>
        protected override void SetButtons() // overwrite base: do not track changes.
        {
            return;
        }


        /// <summary>
        /// Reloads the list in the newly chosen order.
        /// </summary>
        private void cb_ordering_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index maps one-to-one onto OrderType because the combo items were added in enum
            // order.
            PopulateProfiles((UCManageProfiles.OrderType) cb_ordering.SelectedIndex);
        }

        /// <summary>
        /// Rebuilds the list box from the .ini files in the core config's folder, sorted by ot, and
        /// reselects the previously selected name.
        /// </summary>
        private void PopulateProfiles(UCManageProfiles.OrderType ot)
        {
            // Suspends redrawing so clearing and refilling the list shows no flicker.
            lbox_profiles.BeginUpdate(); // BeginUpdate() and EndUpdate() are Windows calls so should be OK while dragging.

            // Preserve Settings
            int activate_prev_index = lbox_profiles.SelectedIndex;
            // The selection is kept as a name, not an index, because the new order or a renamed
            // file can put it at a different position.
            string activated_profile = (string) lbox_profiles.SelectedItem;

            // Clearing the list clears its selection too, hence the values saved above.
            lbox_profiles.Items.Clear();

            // Display Profiles :~~~~~~~~~~
            try
            {
                // Default
                if(activate_prev_index == -1)
                {
                    // With nothing selected (first fill), the current config's file name becomes
                    // both the selection to restore and the activated marker. Example: a
                    // core_config ending in "Main.ini" gives "Main".
                    activated_profile = Path.GetFileNameWithoutExtension(MForm.core_config);
                    // Marks which item the list box draws as active.
                    lbox_profiles.activated_profile = activated_profile;
                }

                // The folder is taken from the current config path each time, so the list follows
                // wherever core_config points.
                DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(MForm.core_config));
                // The sort is lazy; files are read when the foreach below enumerates.
                IEnumerable<FileInfo> fi;

                switch (ot)
                {
                    // Creation time, oldest first.
                    case OrderType.ORDER_BY_DATE_ASC:
                        fi = di.EnumerateFiles("*.ini").OrderBy(f => f.CreationTime);
                        break;
                    // Creation time, newest first.
                    case OrderType.ORDER_BY_DATE_DESC:
                        fi = di.EnumerateFiles("*.ini").OrderByDescending(f => f.CreationTime);
                        break;
                    // Name, using the default string comparison.
                    case OrderType.ORDER_BY_NAME_ASC:
                        fi = di.EnumerateFiles("*.ini").OrderBy(f => f.Name);
                        break;
                    // Name, reversed.
                    case OrderType.ORDER_BY_NAME_DESC:
                        fi = di.EnumerateFiles("*.ini").OrderByDescending(f => f.Name);
                        break;
                    default:
                        return;
                }

                // Items are shown without the .ini extension; the other handlers add it back to
                // build file paths.
                foreach (System.IO.FileInfo f in fi)
                    lbox_profiles.Items.Add(Path.GetFileNameWithoutExtension(f.Name));

                // Setting a name that is no longer in the list (for example after a delete) leaves
                // nothing selected.
                lbox_profiles.SelectedItem = activated_profile; // restore selection
            }
            catch (Exception e)
            {
                // Folder or file errors are shown to the user and the list keeps whatever was
                // added before the failure.
                MessageBox.Show(MForm, e.Message, MForm.K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Paired with the BeginUpdate at the top.
            lbox_profiles.EndUpdate(); // End Windows update allow drawing

        }

        /// <summary>
        /// Enables menu items based on whether the right-clicked row is the selected one.
        /// </summary>
        private void context_profile_Opened(object sender, EventArgs e)
        {
            // Everything except Import starts disabled, so a click on empty space or on an
            // unselected row offers only Import.
            toolStripMenuItem_Rename.Enabled = false;
            toolStripMenuItem_Copy.Enabled = false;
            toolStripMenuItem_Delete.Enabled = false;
            toolStripMenuItem_Import.Enabled = true;
            toolStripMenuItem_Export.Enabled = false;

            // Converts the mouse position from screen to list coordinates to find the row under
            // the cursor; -1 means no row.
            int select_index = lbox_profiles.IndexFromPoint(lbox_profiles.PointToClient(Cursor.Position));
            // Row actions are allowed only if the right-click landed on the already selected item.
            if (select_index != -1 && select_index == lbox_profiles.SelectedIndex)
            {
                // Items are compared with the activated name as strings.
                bool select_index_is_activated = (lbox_profiles.activated_profile == (string) lbox_profiles.SelectedItem);
                toolStripMenuItem_Rename.Enabled = true;
                toolStripMenuItem_Copy.Enabled = true;
                // The profile in use cannot be deleted; the other row actions stay available.
                toolStripMenuItem_Delete.Enabled = !select_index_is_activated;
                toolStripMenuItem_Export.Enabled = true;
            }
        }

        /// <summary>
        /// Dispatches the context menu actions on the selected profile.
        /// </summary>
        private void context_profile_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Closing the menu raises Closing, which hides the blocking panel before any dialog or
            // rename box appears.
            context_profile.Close(); // Hide() raises no Closing under Mono; Close() does, as Hide() does on .NET

            // Import is the one item that needs no selection.
            if (lbox_profiles.SelectedIndex == -1 && e.ClickedItem != toolStripMenuItem_Import)
                return;
            // Enters rename mode over the selected row.
            if (e.ClickedItem == toolStripMenuItem_Rename)
            {
                // The rename is finished later by Enter, focus loss or a click (OnRename).
                SetupRenameSelected();
            }
            else if (e.ClickedItem == toolStripMenuItem_Copy)
            {
                // Copy reuses the import path with the profile's own file as source. Because that
                // name exists, the copy receives a " Copy" suffix and rename mode starts on it.
                string ident = K2XFolder.GetDefaultIniFolder() + "\\" + (string) lbox_profiles.SelectedItem + ".ini";
                SetupImportProfile(ident);
            }
            else if (e.ClickedItem == toolStripMenuItem_Delete)
            {
                // The menu has already disabled Delete for the activated profile.
                SetupDeleteSelected();
            }
            else if (e.ClickedItem == toolStripMenuItem_Import)
            {
                // The filter offers .k2x and .ini together, then each type alone.
                OpenFileDialog ofd = new OpenFileDialog
                {
                    Filter = MForm.K2XLang.ConfigManageProfilesText.lb_config_type_all  +    "|*.k2x;*.ini" +
                            "|" + MForm.K2XLang.ConfigManageProfilesText.lb_config_type_profiles +" (*.k2x)|*.k2x" +
                            "|" + MForm.K2XLang.ConfigManageProfilesText.lb_config_type_files +    " (*.ini)|*.ini"
                };
                // Closing the dialog without choosing a file imports nothing.
                if (ofd.ShowDialog() != DialogResult.OK)
                    return;
                // SetupImportProfile leaves the new copy selected, so activation loads the
                // imported profile.
                if (SetupImportProfile(ofd.FileName))
                    SetupActivateSelected();
            }
            else if (e.ClickedItem == toolStripMenuItem_Export)
            {
                // Copies the selected profile out as a .k2x file.
                SetupExportSelected();
            }

        }

        /// <summary>
        /// Shows the panel over the list box while the menu is open.
        /// </summary>
        private void context_profile_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            pn_context_block.Visible = true;
        }

        /// <summary>
        /// Runs for every way the menu closes, including the Close call in ItemClicked.
        /// </summary>
        private void context_profile_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            pn_context_block.Visible = false; // Release block
        }

        /// <summary>
        /// Fired by ProfileListBox when the user picks a profile.
        /// </summary>
        private void lbox_profiles_SelectedProfileChanged(object sender, EventArgs e)
        {
            SetupActivateSelected();
        }

        /// <summary>
        /// Marks the selected item as active, then asks the main form to load it.
        /// </summary>
        public void SetupActivateSelected()
        {
            // The marker is set before loading so the list shows the change at once.
            lbox_profiles.activated_profile = (string)lbox_profiles.SelectedItem; // InDraw Marker
            lbox_profiles.Refresh();

            // Profiles live in the default ini folder as name plus ".ini".
            string ident = K2XFolder.GetDefaultIniFolder() + "\\" + (string)lbox_profiles.SelectedItem + ".ini";
            // If loading fails, the marker goes back to the file MForm still has as core_config.
            if (!MForm.LoadNewProfile(ident))
            {
                lbox_profiles.activated_profile = Path.GetFileNameWithoutExtension(MForm.core_config); // InDraw Marker
                lbox_profiles.Refresh();
            }
        }

        /// <summary>
        /// Puts the rename text box over the selected row with the whole name selected for typing.
        /// </summary>
        private void SetupRenameSelected()
        {
            // A disabled list box is the rename-mode flag that OnRename, MouseDown and Enter
            // check.
            lbox_profiles.Enabled = false; // Stop focus on click. Re-enable in Rename On

            // Setup Box Location
            Rectangle rect = lbox_profiles.GetItemRectangle(lbox_profiles.SelectedIndex);
            // The box starts 26 pixels to the right of the row (plus 1 border pixel), past the
            // radio icon. Example: list at X 13 and row X 0 give X 40.
            rect.X += lbox_profiles.Location.X + 1 + 26; // +26 Better than +25
            // Centres the box in the 26-pixel row height. Example: list at Y 40 with a 23-pixel
            // box gives an offset of (26-23)/2 = 1, so row Y 0 maps to 41.
            rect.Y += lbox_profiles.Location.Y + ((26 - tb_profile.Height) / 2);
            // Example: a 484-pixel row becomes a 450-pixel box.
            rect.Width -= 34; // -34 Balance Shortened +26 Width
            tb_profile.Location = rect.Location;
            tb_profile.Size     = rect.Size;
            tb_profile.Text     = (string) lbox_profiles.SelectedItem;
            tb_profile.Visible  = true;
            // Focus must be in the box before the selection is set so the user can type over the
            // whole name.
            tb_profile.Focus();
            tb_profile.SelectionStart = 0;
            tb_profile.SelectionLength = tb_profile.Text.Length;
        }

        /// <summary>
        /// Clicks on this control while renaming are treated as a request to finish the rename.
        /// </summary>
        private void UCManageProfiles_MouseDown(object sender, MouseEventArgs e)
        {
            // Try to Rename if a Click on UC (Clicking on ListBox Item Does nothing, button has its own event handling)
            if(lbox_profiles.Enabled == false)
            {
                // The click coordinates are in this control's space and are compared with the list
                // box bounds. Only clicks strictly inside them commit the rename.
                if (e.X > lbox_profiles.Location.X && e.X < lbox_profiles.Location.X + lbox_profiles.Width)
                {
                    if (e.Y > lbox_profiles.Location.Y && e.Y < lbox_profiles.Location.Y + lbox_profiles.Height)
                    {
                        // The result is ignored; on a validation error the box stays open with its
                        // tooltip.
                        OnRename();
                    }
                }
            }
        }

        /// <summary>
        /// Enter commits the rename; Escape abandons it.
        /// </summary>
        private void tb_profile_KeyDown(object sender, KeyEventArgs e)
        {
            // Handled stops further key processing. SuppressKeyPress is only set on success, so a
            // rejected name leaves the key to the box.
            if (e.KeyCode == Keys.Enter)
            {
                // OnRename returns false while the name is invalid, keeping rename mode on.
                if (OnRename())
                    e.SuppressKeyPress = true;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Detaching Leave keeps the focus change caused by hiding the box from trying to
                // commit the rename.
                tb_profile.Leave -= tb_profile_Leave; //Unlink
                OnRenameCancel();
                tb_profile.Leave += tb_profile_Leave; // Restore Link
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Losing focus counts as accepting the typed name.
        /// </summary>
        private void tb_profile_Leave(object sender, EventArgs e)
        {
            OnRename();
        }

        // Call when Rename is cancelled or when renamed input accepted. Re-enable selection.
        private void OnRenameCancel()
        {
            // Hiding a focused text box moves focus away; with Leave detached that does not call
            // OnRename again.
            tb_profile.Leave -= tb_profile_Leave; //Unlink
            tb_profile.Visible = false;
            tb_profile.Leave += tb_profile_Leave; // Restore Link
            // Re-enabling the list box ends rename mode, which makes later OnRename calls return
            // immediately.
            lbox_profiles.Enabled = true;

            // Close Tooltip if any.
            info_tooltip.Hide(tb_profile);
        }

        /// <summary>
        /// Validates the typed name, moves the file and refreshes the list. Returns true once
        /// rename mode has ended, false when the user must correct the name.
        /// </summary>
        private bool OnRename() // The File Rename "Logic" - Actual Renaming occurs here, everything else is setup or cancel.
        {
            // Rename input box was cancelled or accepted earlier. Stop trying. (Prevents Double Rename from TB Enter and TB Leave)
            if (lbox_profiles.Enabled == true)
                return true;

            // Was the text (name) changed if not just cancel the change.
            if (tb_profile.Text == (string)lbox_profiles.SelectedItem)
            {
                // An unchanged name ends rename mode without touching any file.
                OnRenameCancel(); // Restores Lock
                return true; // Release Lock. OK
            }

            // The checks run in order and only the first failure's message is shown.
            bool fail = false;
            string error = string.Empty;

            // Current and new full paths of the profile file.
            string ident1 = K2XFolder.GetDefaultIniFolder() + "\\" + (string)lbox_profiles.SelectedItem + ".ini";
            string ident2 = K2XFolder.GetDefaultIniFolder() + "\\" + tb_profile.Text + ".ini";

            // Sanity Checks
            if (tb_profile.Text.Length == 0)
            {   // Profile must be named.
                // An empty name is rejected before the other checks.
                error = MForm.K2XLang.ConfigManageProfilesText.lb_err_missing;
                fail = true;
            }
            if (fail == false)
            {   // Invalid Characters
                // Builds a character class from every character the file system forbids in a file
                // name. Regex.Escape keeps characters like ']' or '\' literal inside the brackets.
                string invalidchars = "[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]";
                // Any one forbidden character anywhere in the text rejects the name.
                if (new Regex(invalidchars).IsMatch(tb_profile.Text))
                {
                    error = MForm.K2XLang.ConfigManageProfilesText.lb_err_invalid;
                    fail = true;
                }
            }
            if (fail == false)
            {   // Name already exists with the current set.
                // A name whose file already exists in the folder is refused instead of overwriting
                // it.
                if (File.Exists(ident2))
                {
                    error = MForm.K2XLang.ConfigManageProfilesText.lb_err_exists;
                    fail = true;
                }
            }

            // On failure the box stays open with the cursor at the end, and the message appears as
            // a balloon tooltip.
            if (fail == true)
            {
                tb_profile.Focus();
                tb_profile.SelectionStart = tb_profile.Text.Length;

                // The balloon is hidden in non-balloon mode before re-showing it as a balloon.
                info_tooltip.IsBalloon = false; // Toggle for favoring Smooth Over Animation Here (Was stuttering.)
                info_tooltip.Hide(tb_profile);
                info_tooltip.IsBalloon = true;
                Point p = new Point();
                // The tooltip points a quarter of the way across the box, 1.75 box heights above
                // it. Example: a 450 by 23 box gives (112, -40).
                p.X = tb_profile.Size.Width / 4;
                p.Y = (int)(-tb_profile.Size.Height * 1.75f);
                // The tooltip disappears after 4000 ms.
                info_tooltip.Show(error, tb_profile, p, 4000);
                // Returning false keeps the list disabled, so Leave or a later Enter tries again.
                return false;// Do not cancel, user can rename.
            }

            // Passed All!

            try // System.IO.File.Move Failures ignored.
            {
                // Any failure of the move is swallowed; the File.Exists check below decides
                // whether the active profile follows the new name.
                File.Move(ident1, ident2);
            }
            catch (Exception)
            {
                // Probably read only
            }
            // Exit Rename Mode...
            OnRenameCancel(); // Release Lock. 
            // Fix Label, only once the file stands under its new name
            if (lbox_profiles.activated_profile == (string)lbox_profiles.SelectedItem && File.Exists(ident2))
            {
                // When the renamed file was the active profile, the main form's path, title,
                // registry entry and core are all pointed at the new file.
                MForm.core_config = ident2;
                MForm.ProfileText = tb_profile.Text;
                MForm.InvalidateTitle(); // Redraw new name
                // The new location is stored so the next start finds the renamed file.
                K2XRegistry.SetCurrentConfigLocation(MForm.core_config);
                // Sends the renamed profile to the core component through the main form.
                MForm.HandProfileToCore();
                // Keeps the list's active marker on the renamed item.
                lbox_profiles.activated_profile = tb_profile.Text;
            }
            // Update View
            PopulateProfiles((UCManageProfiles.OrderType)cb_ordering.SelectedIndex);
            // Selects the new name; if the move failed, that name is absent and nothing is
            // selected.
            lbox_profiles.SelectedItem = tb_profile.Text;
            return true;
        }

        /// <summary>
        /// Checks that source parses as an ini file, copies it into the profile folder under a free
        /// name and selects it. Returns true on success and false after showing an error.
        /// </summary>
        public bool SetupImportProfile(string source)
        {
            // Sanity
            try
            {
                // The parsed data is discarded; parsing only rejects files that are not valid ini
                // before anything is copied.
                var parser = new FileIniDataParser();
                // The file is read as ASCII.
                parser.ReadFile(source, System.Text.Encoding.ASCII);
            }
            catch (Exception e)
            {
                // Strips a trailing library identification from the parser's message before
                // showing it.
                string sub = e.Message.Replace(" - IniParser version: 2.5.2.0", "");
                MessageBox.Show(this, sub, MForm.K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Copy File
            try
            {
                // Starting at -1 makes the first pass test the plain name. Afterwards attempts is
                // 0 only if no suffix was needed.
                int attempts = -1;
                string fname = Path.GetFileNameWithoutExtension(source);
                string destination = String.Empty;
                string suffix = String.Empty;
                // Despite its name, this holds the text appended after the file name.
                string prefix = " Copy";

                // Only rename if Originality Established!
                do
                {
                    // Example for source "Pro.k2x": tries "Pro.ini", then "Pro Copy.ini", then
                    // "Pro Copy1.ini", "Pro Copy2.ini", until a free name is found.
                    destination = K2XFolder.GetDefaultIniFolder() + "\\" + fname + suffix + ".ini";
                    attempts++;
                    // The first suffix has no number; later ones add 1, 2 and so on.
                    suffix = prefix + ((attempts == 0) ? string.Empty : attempts.ToString());
                } while (File.Exists(destination) == true);

                // The loop guaranteed that destination did not exist, so Copy is not asked to
                // overwrite.
                File.Copy(source, destination);

                // Auto Trigger Rename
                FileInfo fi = new FileInfo(destination);
                // Clears the read-only attribute a copied file may carry so it can later be
                // renamed, edited or deleted.
                fi.IsReadOnly = false;
                // The list must be rebuilt before the new name can be selected.
                PopulateProfiles((UCManageProfiles.OrderType) cb_ordering.SelectedIndex);
                lbox_profiles.SelectedItem = Path.GetFileNameWithoutExtension(destination);
                // Rename mode starts only when a suffix was added, prompting the user to replace
                // the generated name.
                if (attempts != 0)
                {
                    // The new copy is already selected, so the rename box appears over it.
                    SetupRenameSelected();
                }
            }
            catch(Exception e)
            {
                // Errors from building, copying or clearing the attribute are reported and import
                // is treated as failed.
                MessageBox.Show(MForm, e.Message, MForm.K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // True tells the caller the copy exists and is selected.
            return true;
        }

        /// <summary>
        /// Deletes the selected profile's file and reselects the active profile.
        /// </summary>
        private void SetupDeleteSelected()
        {
            // Delete File
            try
            {
                // The menu never enables Delete for the activated profile, so the loaded config is
                // not removed here.
                string ident = K2XFolder.GetDefaultIniFolder() + "\\" + (string) lbox_profiles.SelectedItem + ".ini";
                // File.Delete does not throw when the file is already gone; other failures go to
                // the message box.
                File.Delete(ident);
            }
            catch (Exception e)
            {
                // Backend Process Done: Front Explain
                MessageBox.Show(MForm, e.Message, MForm.K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Update View

            PopulateProfiles((UCManageProfiles.OrderType) cb_ordering.SelectedIndex);
            // The list is refreshed even after a failed delete, then the selection moves back to
            // the activated profile.
            lbox_profiles.SelectedItem = lbox_profiles.activated_profile;

        }

        /// <summary>
        /// Asks for a target path and copies the selected profile there with a .k2x extension.
        /// </summary>
        private void SetupExportSelected()
        {
            // Source path of the selected profile in the default ini folder.
            string ident1 = K2XFolder.GetDefaultIniFolder() + "\\" + (string) lbox_profiles.SelectedItem + ".ini";
            // The suggested file name keeps the profile name but uses the .k2x extension.
            string ident1Name = Path.GetFileNameWithoutExtension(ident1) + ".k2x";

            SaveFileDialog sfd = new SaveFileDialog
            {
                FileName = ident1Name,
                Filter = MForm.K2XLang.ConfigManageProfilesText.lb_config_type_profiles + " (*.k2x)|*.k2x"
            };
            // Cancelling the dialog exports nothing.
            if (sfd.ShowDialog(MForm) != DialogResult.OK)
                return;

            // Export File
            try
            {
                // The chosen path is used as given; the dialog filter only proposes .k2x.
                string ident2 = sfd.FileName;
                // The third argument allows overwriting an existing file at the chosen path.
                File.Copy(ident1, ident2, true);
            }
            catch (Exception e)
            {
                // Backend Process Done: Front Explain
                MessageBox.Show(MForm, e.Message, MForm.K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Creates a new profile from a template picked in DialogNewProfile, saves it, starts
        /// renaming it and activates it.
        /// </summary>
        private void bt_new_profile_Click(object sender, EventArgs e)
        {
            // .ini format then load as config.

            // Dialog
            int index = 0;
            // Numeric values read from the dialog, used only by the 1.X template.
            short strafes = 0;
            short d_up = 0;
            short d_down = 0;

            // The values are copied out of the dialog before the using block disposes it.
            using (DialogNewProfile dnp = new DialogNewProfile())
            {
                dnp.MForm = this.MForm;
                // Only Cancel aborts; any other result continues.
                if (dnp.ShowDialog(this) == DialogResult.Cancel)
                    return; // Cancel

                // Template choice: 0 default, 1 medium, 2 strong, 3 old, 4 1.X.
                index = dnp.GetResultSelectedIndex();
                strafes = (short) dnp.nup_strafes.Value;
                d_up = (short) dnp.nup_diag_up.Value;
                // The dialog's decimal values are narrowed to short.
                d_down = (short) dnp.nup_diag_down.Value;
            } // Dialog Disposed

            // Determine type
            string template;
            // The default template is the built-in resource text unchanged.
            if (index == 0) // Default
            {
                template = Properties.Resources.Keys2XInput;
            }
            else if (index == 3) // Old
            {
                // The old and 1.X templates are built from the default with different stick
                // settings.
                template = create_from_classic();
            }
            else if (index == 4) // 1.X
            {
                // The three dialog values are converted by the 1.X template builder.
                template = create_from_v1(strafes, d_up, d_down);
            }
            else // Medium or Strong
            {
                // Index 1 gives medium; any other remaining index, including 2, gives strong.
                template = create_from_medium_strong(index == 1);
            }
            // An empty template string is treated as a cancel and nothing is written.
            if (template == string.Empty)
                return; // Cancelled
            
            // Writes the template to a new file named "New Profile" plus a number when needed.
            try
            {
                // The first pass uses no suffix; each later one appends the number of earlier
                // attempts.
                int attempts = 0;
                string fname = "New Profile";
                string destination = String.Empty;
                string suffix = String.Empty;

                // Only rename if Originality Established!
                do
                {
                    // Example: tries "New Profile.ini", then "New Profile1.ini", "New
                    // Profile2.ini", until a free name is found.
                    destination = K2XFolder.GetDefaultIniFolder() + "\\" + fname + suffix + ".ini";
                    attempts++;
                    // Unlike import, numbering starts at 1 with no separating space.
                    suffix = attempts.ToString();
                } while (File.Exists(destination) == true);

                // The template is written as ASCII, matching the encoding imports are read with.
                File.WriteAllText(destination, template, System.Text.Encoding.ASCII);

                // Update Visually
                PopulateProfiles((UCManageProfiles.OrderType)cb_ordering.SelectedIndex);
                // Selects the new file so rename and activation act on it.
                lbox_profiles.SelectedItem = Path.GetFileNameWithoutExtension(destination);

                // The rename box is opened first and then the profile is loaded; both act on the
                // same selected item.
                SetupRenameSelected(); // Must Name Anyway
                // Loads the new file through MForm, or rolls the active marker back if that fails.
                SetupActivateSelected(); // Auto Load/Activate Template
            }
            catch (Exception ey)
            {
                // Errors writing the file or refreshing the list are shown; no profile is
                // activated then.
                MessageBox.Show(MForm, ey.Message, MForm.K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the old-style template by changing stick values in a copy of the default profile.
        /// </summary>
        private string create_from_classic()
        {
            // DEPRECATED Mode 3: "The Old"

            string ini_out = Properties.Resources.Keys2XInput;
            // Parses the built-in default text so single values can be changed and the result
            // written back out.
            IniData inidata = new IniDataParser().Parse(ini_out);
            // Starting point is default and add keys into it.

            IniHelpers.SetThumbStickValues(ref inidata, true, false, 75.9f, 55f, 135f, 100);
            // Serialises the changed data back to ini text.
            return inidata.ToString();
        }

        /// <summary>
        /// Builds the 1.X template from the default profile and the dialog's three values.
        /// </summary>
        private string create_from_v1(short strafes, short d_up, short d_down)
        {
            // DEPRECATED Mode 4: "1.X Import"

            string ini_out = Properties.Resources.Keys2XInput;
            // The default resource is the base; only the keys set below differ.
            IniData inidata = new IniDataParser().Parse(ini_out); // Starting point is default
            // Add keys into it

            // Stick Values
            IniHelpers.TransformFromV1(strafes, d_up, d_down,
                out float cardinal, out float diagonal_up, out float diagonal_down);

            // Writes the three angles derived by TransformFromV1 into the stick settings.
            IniHelpers.SetThumbStickValues(ref inidata, true, false,
                cardinal, diagonal_up, diagonal_down, 100);

            // SOCD: Removed. Default False
            IniHelpers.SetUInt32Ini(ref inidata, "left_thumb_stick", "circle", 0, false);
            // The circle, socd and emulate keys are written as 0.
            IniHelpers.SetUInt32Ini(ref inidata, "left_thumb_stick", "socd", 0, false);
            // Last of the three keys set to 0 for this template.
            IniHelpers.SetUInt32Ini(ref inidata, "settings", "emulate", 0, false);

            // Mode 2 Change
            IniHelpers.SetUInt32Ini(ref inidata, "settings", "gui_type", (uint)GUI_TYPE.FORTNITE_ADVANCED, false);

            // Return Ini String
            return inidata.ToString();
        }

        /// <summary>
        /// Builds the medium or strong template; the two differ only in the second stick value.
        /// </summary>
        private string create_from_medium_strong(bool bIsMedium)
        {
            // Starts from the built-in default profile text.
            string ini_out = Properties.Resources.Keys2XInput;

            // Starting point is default and add keys into it.

            IniData inidata = new IniDataParser().Parse(ini_out);

            // bIsMedium selects 67 for the second value, otherwise 72; the other values are the
            // same.
            IniHelpers.SetThumbStickValues(ref inidata, true, false,
                        90.0f, (bIsMedium) ? 67.0f : 72.0f, 135.0f, 100);

            // Returns the changed profile as ini text for bt_new_profile_Click to write.
            return inidata.ToString();
        }

        /// <summary>
        /// Opens a fixed web page through K2XCommon.LaunchWebsite; nothing in the profile list
        /// changes.
        /// </summary>
        private void bt_download_Click(object sender, EventArgs e)
        {
            // The address carries query parameters identifying the application as the source of
            // the visit.
            K2XCommon.LaunchWebsite("https://www.profiles.example/keys2xinput/profiles/?utm_source=application&utm_medium=profiles");
        }
    }
}

/*
 * Edits the "dpad" section of the profile held in local_profile: an enable switch, a SOCD choice,
 * and two key binds for each of the four directions. ReSetUIFields loads the profile into the
 * controls, with InitButtons filling the bind buttons and the switch, and the emulate setting
 * choosing which SOCD list to show. The click, toggle and selection handlers only change control
 * state, set bHasChanges and call SetButtons. Each bind button keeps its key code as a boxed byte
 * in Tag, where 0 means unbound and the button shows "...". MergeChanges copies the controls back
 * into local_profile through ApplyFieldsToIni before the base merge runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IniParser.Model;

namespace keys2xinput_gui
{
    public partial class UCConfigDpad : UCBase
    {
        /// <summary>
        /// This tooltip belongs only to the SOCD info icon. It is not part of the designer's
        /// components container, so the Disposed handler releases it.
        /// </summary>
        private ToolTip info_tooltip = new ToolTip();
        public UCConfigDpad()
        {
            InitializeComponent();

            ts_enabled.checkedKnobColor = Color.Coral;

            // Ties info_tooltip's lifetime to this control, since Dispose in the designer part
            // only disposes components.
            this.Disposed += new EventHandler(UCConfigDpad_Disposed);

            // Short 200 ms delays so the balloon shows soon after the pointer rests on the info
            // icon.
            info_tooltip.InitialDelay = 200;
            info_tooltip.ReshowDelay = 200;
            info_tooltip.IsBalloon = true;
        }

        private void UCConfigDpad_Disposed(object sender, EventArgs e)
        {
            info_tooltip.Dispose();
        }

        /// <summary>
        /// Wired to Load by the designer but does nothing. All field loading happens in
        /// ReSetUIFields.
        /// </summary>
        private void UCConfigDpad_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies the palette entry selected by MForm.colorMode after the base class has styled
        /// its own controls. Each direction's two bind buttons get bind styling, and its X button
        /// gets unbind styling.
        /// </summary>
        public override void SetColorMode()
        {
            base.SetColorMode();
            this.BackColor = MForm.cm_background[MForm.colorMode];
            lb_socd.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_enable.ForeColor = MForm.cm_foreground[MForm.colorMode];

            lb_left.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_right.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_up.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_down.ForeColor = MForm.cm_foreground[MForm.colorMode];

            K2XColor.SetColor_BindButton(MForm, ref bt_edit_left_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_left2_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_left_unbind);

            K2XColor.SetColor_BindButton(MForm, ref bt_edit_right_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_right2_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_right_unbind);

            K2XColor.SetColor_BindButton(MForm, ref bt_edit_up_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_up2_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_up_unbind);

            K2XColor.SetColor_BindButton(MForm, ref bt_edit_down_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_down2_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_down_unbind);
        }

        public override void SetFontMode()
        {
            base.SetFontMode();
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();

            // The hat text for a shown profile in hat mode, as ReSetUIFields picks it.
            lb_enable.Text = (local_profile != null && IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0) != 0) ? MForm.K2XLang.ConfigDpadText.lb_enable_hat : MForm.K2XLang.ConfigDpadText.lb_enable_dpad;
            // Every label takes the language's right-to-left flag, so switching languages also
            // flips the reading direction.
            lb_enable.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_up.Text = MForm.K2XLang.genericText.Up;
            lb_up.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_down.Text = MForm.K2XLang.genericText.Down;
            lb_down.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_left.Text = MForm.K2XLang.genericText.Left;
            lb_left.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_right.Text = MForm.K2XLang.genericText.Right;
            lb_right.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            lb_info_socd.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

        /// <summary>
        /// Rebuilds every field from local_profile. InitButtons runs first, and then the SOCD list
        /// is filled to match the emulate mode.
        /// </summary>
        public override void ReSetUIFields()
        {
            InitButtons();

            // Only an emulate value of 0 counts as XInput mode. Any nonzero value picks the
            // shorter hat list and the hat texts.
            bool xInputMode = (IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0) == 0);
            int socd = (int)IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "socd", 0);

            // The handler is detached while the items are cleared and refilled and the stored
            // index is selected. Without this, loading would fire cb_socd_SelectedIndexChanged and
            // mark the page as changed.
            cb_socd.SelectedIndexChanged -= new EventHandler(cb_socd_SelectedIndexChanged);
            cb_socd.Items.Clear();
    
            // Clears the tooltip from the previous load so the mode-specific text set below
            // replaces it.
            info_tooltip.RemoveAll();

            if (xInputMode)
            {
                cb_socd.Items.AddRange(socd_desc_x360);
                // Clamps a stored index that lies past the end of the current list. For example, a
                // socd of 2 saved under XInput mode, shown in hat mode with 2 entries, becomes 1.
                if (socd > socd_desc_x360.Length - 1)
                {
                    socd = socd_desc_x360.Length - 1;
                }

                lb_enable.Text = MForm.K2XLang.ConfigDpadText.lb_enable_dpad;
                info_tooltip.SetToolTip(lb_info_socd, MForm.K2XLang.ConfigDpadText.tooltip_socd_dpad);
            }
            else
            {
                cb_socd.Items.AddRange(socd_desc_ds4);
                if (socd > socd_desc_ds4.Length - 1)
                {
                    socd = socd_desc_ds4.Length - 1;
                }

                lb_enable.Text = MForm.K2XLang.ConfigDpadText.lb_enable_hat;
                info_tooltip.SetToolTip(lb_info_socd, MForm.K2XLang.ConfigDpadText.tooltip_socd_hat);
            }

            // Set only after the list is filled and the index clamped. The handler is reattached
            // afterwards so that user changes mark the page again.
            cb_socd.SelectedIndex = socd;
            cb_socd.SelectedIndexChanged += new EventHandler(cb_socd_SelectedIndexChanged);
        }

        protected override void SetButtons()
        {
            base.SetButtons();
        }

        /// <summary>
        /// The controls are written into local_profile only when an edit handler has set
        /// bHasChanges. Otherwise the base merge receives the profile as loaded.
        /// </summary>
        public override bool MergeChanges(ref IniData profile_main)
        {
            if (bHasChanges)
            {
                ApplyFieldsToIni();
            }

            return base.MergeChanges(ref profile_main);
        }

        /// <summary>
        /// Reads each of the eight key entries, defaulting to 0, and stores it as a byte in the
        /// button's Tag. The cast keeps the low 8 bits, so 65 stays 65 and 321 becomes 65. A
        /// nonzero code is shown through GetKeyDescription, and 0 is shown as "...".
        /// </summary>
        private void InitButtons()
        {
            UInt32 btn;
            btn = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "left_key", 0);
            bt_edit_left_key.Tag = (byte)btn;
            if ((byte)btn != 0)
            {
                bt_edit_left_key.Text = K2XCommon.GetKeyDescription((byte)btn);
            }
            else
            {
                bt_edit_left_key.Text = "...";
            }

            btn = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "right_key", 0);
            bt_edit_right_key.Tag = (byte)btn;
            if ((byte)btn != 0)
            {
                bt_edit_right_key.Text = K2XCommon.GetKeyDescription((byte)btn);
            }
            else
            {
                bt_edit_right_key.Text = "...";
            }

            btn = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "up_key", 0);
            bt_edit_up_key.Tag = (byte)btn;
            if ((byte)btn != 0)
            {
                bt_edit_up_key.Text = K2XCommon.GetKeyDescription((byte)btn);
            }
            else
            {
                bt_edit_up_key.Text = "...";
            }

            btn = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "down_key", 0);
            bt_edit_down_key.Tag = (byte)btn;
            if ((byte)btn != 0)
            {
                bt_edit_down_key.Text = K2XCommon.GetKeyDescription((byte)btn);
            }
            else
            {
                bt_edit_down_key.Text = "...";
            }

            btn = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "left_key2", 0);
            bt_edit_left2_key.Tag = (byte)btn;
            if ((byte)btn != 0)
            {
                bt_edit_left2_key.Text = K2XCommon.GetKeyDescription((byte)btn);
            }
            else
            {
                bt_edit_left2_key.Text = "...";
            }

            btn = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "right_key2", 0);
            bt_edit_right2_key.Tag = (byte)btn;
            if ((byte)btn != 0)
            {
                bt_edit_right2_key.Text = K2XCommon.GetKeyDescription((byte)btn);
            }
            else
            {
                bt_edit_right2_key.Text = "...";
            }

            btn = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "up_key2", 0);
            bt_edit_up2_key.Tag = (byte)btn;
            if ((byte)btn != 0)
            {
                bt_edit_up2_key.Text = K2XCommon.GetKeyDescription((byte)btn);
            }
            else
            {
                bt_edit_up2_key.Text = "...";
            }

            btn = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "down_key2", 0);
            bt_edit_down2_key.Tag = (byte)btn;
            if ((byte)btn != 0)
            {
                bt_edit_down2_key.Text = K2XCommon.GetKeyDescription((byte)btn);
            }
            else
            {
                bt_edit_down2_key.Text = "...";
            }

            // Detached around the assignment so that loading the stored enabled value does not run
            // ts_enabled_CheckedChanged and set bHasChanges.
            ts_enabled.CheckedChanged -= new EventHandler(ts_enabled_CheckedChanged);
            btn = IniHelpers.GetUInt32Ini(ref local_profile, "dpad", "enabled", 0);
            ts_enabled.Checked = (btn != 0);
            ts_enabled.CheckedChanged += new EventHandler(ts_enabled_CheckedChanged);

            // The double negation reduces to ts_enabled.Checked. The bind panel, with its SOCD
            // box, is visible only while the dpad is enabled.
            bool bInputEnable = (!ts_enabled.Checked);

            pn_binds.Visible = (!bInputEnable);
        }

        /// <summary>
        /// Writes enabled as 1 or 0 and socd as the selected list position. The eight key entries
        /// come from the Tag bytes, which InitButtons, the edit dialog and the unbind handlers all
        /// set as byte. Tag must hold a boxed byte, or the unboxing cast throws.
        /// </summary>
        private void ApplyFieldsToIni()
        {
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "enabled", (uint)(ts_enabled.Checked ? 1 : 0), false);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "socd", (uint)cb_socd.SelectedIndex, false);

            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "left_key", (byte)bt_edit_left_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "right_key", (byte)bt_edit_right_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "up_key", (byte)bt_edit_up_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "down_key", (byte)bt_edit_down_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "left_key2", (byte)bt_edit_left2_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "right_key2", (byte)bt_edit_right2_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "up_key2", (byte)bt_edit_up2_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "dpad", "down_key2", (byte)bt_edit_down2_key.Tag, true);
        }

        /// <summary>
        /// Shared by all eight bind buttons, and sender tells which one was clicked. A Cancel
        /// result returns inside the using block, so neither the button nor bHasChanges is touched.
        /// </summary>
        private void bt_edit_key_Click(object sender, EventArgs e)
        {
            using (DialogChangeBind dialog = new DialogChangeBind())
            {
                dialog.MForm = this.MForm;

                DialogResult result = dialog.ShowDialog(this);
                if (result == DialogResult.Cancel)
                    return;

                byte newKey = dialog.newKey;

                (sender as Button).Text = dialog.newKeyString;
                (sender as Button).Tag = newKey;
            }

            // Like every edit handler here, it marks the page as changed and then calls
            // SetButtons.
            bHasChanges = true;
            SetButtons();
        }

        /// <summary>
        /// Fires only for user selections, because ReSetUIFields detaches it while it repopulates
        /// the list.
        /// </summary>
        private void cb_socd_SelectedIndexChanged(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();
        }

        /// <summary>
        /// The stored socd value is a position in one of these arrays. The XInput list has three
        /// entries and the hat list has two, which is why ReSetUIFields clamps the index to the
        /// list in use.
        /// </summary>
        private static String[] socd_desc_x360 = new String[] { "Neutral", "SIP", "None" };
        private static String[] socd_desc_ds4 = new String[] { "Neutral", "SIP" };

        /// <summary>
        /// Shows or hides the bind panel to match the new switch state and marks the page as
        /// changed.
        /// </summary>
        private void ts_enabled_CheckedChanged(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();

            bool bInputEnable = (!ts_enabled.Checked);

            pn_binds.Visible = (!bInputEnable);
        }

        /// <summary>
        /// Clears both of the direction's binds at once, using the same "..." text and zero Tag
        /// that InitButtons uses for an unbound key.
        /// </summary>
        private void bt_left_unbind_Click(object sender, EventArgs e)
        {
            bt_edit_left_key.Text = "...";
            bt_edit_left_key.Tag = (byte)0;

            bt_edit_left2_key.Text = "...";
            bt_edit_left2_key.Tag = (byte)0;

            bHasChanges = true;
            SetButtons();
        }

        /// <summary>
        /// Same as the left handler, applied to both right-direction buttons.
        /// </summary>
        private void bt_right_unbind_Click(object sender, EventArgs e)
        {
            bt_edit_right_key.Text = "...";
            bt_edit_right_key.Tag = (byte)0;

            bt_edit_right2_key.Text = "...";
            bt_edit_right2_key.Tag = (byte)0;

            bHasChanges = true;
            SetButtons();
        }

        /// <summary>
        /// Same as the left handler, applied to both up-direction buttons.
        /// </summary>
        private void bt_up_unbind_Click(object sender, EventArgs e)
        {
            bt_edit_up_key.Text = "...";
            bt_edit_up_key.Tag = (byte)0;

            bt_edit_up2_key.Text = "...";
            bt_edit_up2_key.Tag = (byte)0;

            bHasChanges = true;
            SetButtons();
        }

        /// <summary>
        /// Same as the left handler, applied to both down-direction buttons.
        /// </summary>
        private void bt_down_unbind_Click(object sender, EventArgs e)
        {
            bt_edit_down_key.Text = "...";
            bt_edit_down_key.Tag = (byte)0;

            bt_edit_down2_key.Text = "...";
            bt_edit_down2_key.Tag = (byte)0;

            bHasChanges = true;
            SetButtons();
        }
    }
}

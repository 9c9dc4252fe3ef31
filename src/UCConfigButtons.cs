/*
 * Provides the button-binding page of the profile editor: each of twelve controller buttons and
 * both triggers can hold two keyboard keys, each stored as a byte key code in its button's Tag,
 * where 0 means unbound and "..." is shown. The constructor builds the twelve button rows at
 * runtime in a two-column grid ordered by k2x_visual_order_button. ReSetUIFields reads
 * local_profile through InitControllerButtons to fill every Tag and caption. It must run before
 * any code that unboxes Tags to byte, because new buttons start with a null Tag. Click handlers
 * change Tags and trigger strengths and set bHasChanges, and ApplyFieldsToIni writes them back
 * when MergeChanges runs or the description switch is flipped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using System.Collections.Generic;
using gui_controls;

namespace keys2xinput_gui
{
    public partial class UCConfigButtons : UCBase
    {
        /// <summary>
        /// Index id holds the first key for button id and id + 12 holds its second key, so entries
        /// 0..11 are primary keys and 12..23 are secondary keys.
        /// </summary>
        private RoundButton[] buttons = new RoundButton[24];
        private RoundButton[] buttons_unbind = new RoundButton[12];
        private Label[] labels = new Label[12];
        /// <summary>
        /// Maps a visual slot to a button id and lists each of 0..11 once, so a loop over slots
        /// fills every array entry; even slots go in the left column and odd slots in the right,
        /// e.g. the first row shows button 4 on the left and button 5 on the right.
        /// </summary>
        public static int[] k2x_visual_order_button = { 4, 5, 8, 9, 0, 2, 1, 3, 7, 6, 10, 11 };

        /// <summary>
        /// One strength value is shared by both left-trigger keys; masking on load and save keeps
        /// it in 0..255.
        /// </summary>
        private uint left_trigger_strength = 0;
        private uint right_trigger_strength = 0;
        /// <summary>
        /// True only while ts_show_desc_CheckedChanged reloads the page, so ReSetUIFields keeps the
        /// user's switch choice instead of resetting it from the profile.
        /// </summary>
        private bool bKeepDescSwitch = false;

        public UCConfigButtons()
        {
            InitializeComponent();

            this.ts_enabled.checkedKnobColor = Color.Coral;

            // Each unbind button's Tag lists the key buttons it clears; bt_key_unbind_Click reads
            // this list.
            bt_left_trigger_unbind.Tag = new List<Button> { bt_left_trigger, bt_left2_trigger };
            bt_right_trigger_unbind.Tag = new List<Button> { bt_right_trigger, bt_right2_trigger };

            int X = 0;
            // The grid starts at Y 56, below the designer's trigger row at Y 10.
            int Y = 56;
            // Each pass builds one row: slot i on the left and, after the inner increment, slot i
            // + 1 on the right, so the loop runs six times and covers slots 0..11.
            for (int i = 0; i + 1 < 12; i++)
            {
                int id;
                id = k2x_visual_order_button[i];

                this.labels[id] = new System.Windows.Forms.Label();
                this.labels[id].Location = new System.Drawing.Point(X, Y);
                this.labels[id].AutoSize = false;
                this.labels[id].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // Sizes are copied from the designer's trigger row so the generated columns line
                // up under it.
                this.labels[id].Size = this.lb_left_trigger.Size;

                this.pn_buttons.Controls.Add(this.labels[id]);

                // Left-column positions advance by each control's width: label at 0, first key at
                // 79, second key at 177, unbind button at 275.
                X += this.labels[id].Width;

                this.buttons[id] = new RoundButton();
                this.buttons[id].Location = new System.Drawing.Point(X, Y);
                this.buttons[id].Size = this.bt_left_trigger.Size;
                this.buttons[id].Click += new System.EventHandler(this.bt_edit_key_Click);
                this.buttons[id].Cursor = Cursors.Hand;
                this.buttons[id].Font = this.bt_left_trigger.Font;

                this.pn_buttons.Controls.Add(this.buttons[id]);

                X += this.buttons[id].Width;

                this.buttons[id + 12] = new RoundButton();
                this.buttons[id + 12].Location = new System.Drawing.Point(X, Y);
                this.buttons[id + 12].Size = this.bt_left2_trigger.Size;
                this.buttons[id + 12].Click += new System.EventHandler(this.bt_edit_key_Click);
                this.buttons[id + 12].Cursor = Cursors.Hand;
                this.buttons[id + 12].Font = this.bt_left2_trigger.Font;

                this.pn_buttons.Controls.Add(this.buttons[id + 12]);

                X += this.buttons[id + 12].Width;

                this.buttons_unbind[id] = new RoundButton();
                this.buttons_unbind[id].Location = new System.Drawing.Point(X, Y);
                this.buttons_unbind[id].Size = this.bt_left_trigger_unbind.Size;
                this.buttons_unbind[id].Click += new System.EventHandler(bt_key_unbind_Click);
                this.buttons_unbind[id].Tag = this.buttons[id];

                this.buttons_unbind[id].Text = "X";
                this.buttons_unbind[id].ForeColor = Color.Red;
                this.buttons_unbind[id].Cursor = Cursors.Hand;

                // The list pairs the row's two key buttons, and this is the Tag that
                // bt_key_unbind_Click reads.
                this.buttons_unbind[id].Tag = new List<Button> { this.buttons[id], this.buttons[id + 12] };

                this.pn_buttons.Controls.Add(this.buttons_unbind[id]);

                // right
                i++;
                id = k2x_visual_order_button[i];
                // The right column starts at the RT label's X of 321, so its controls fall at 321,
                // 400, 498 and 596, matching the right-trigger row.
                X = lb_right_trigger.Location.X;

                this.labels[id] = new System.Windows.Forms.Label();
                this.labels[id].Location = new System.Drawing.Point(X, Y);
                this.labels[id].AutoSize = false;
                this.labels[id].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.labels[id].Size = this.lb_right_trigger.Size;
                
                this.pn_buttons.Controls.Add(this.labels[id]);

                X += this.labels[id].Width;

                this.buttons[id] = new RoundButton();
                this.buttons[id].Location = new System.Drawing.Point(X, Y);
                this.buttons[id].Size = this.bt_right_trigger.Size;
                this.buttons[id].Click += new System.EventHandler(this.bt_edit_key_Click);
                this.buttons[id].Cursor = Cursors.Hand;
                this.buttons[id].Font = this.bt_right_trigger.Font;

                this.pn_buttons.Controls.Add(this.buttons[id]);

                X += this.buttons[id].Width;

                this.buttons[id + 12] = new RoundButton();
                this.buttons[id + 12].Location = new System.Drawing.Point(X, Y);
                this.buttons[id + 12].Size = this.bt_right2_trigger.Size;
                this.buttons[id + 12].Click += new System.EventHandler(this.bt_edit_key_Click);
                this.buttons[id + 12].Cursor = Cursors.Hand;
                this.buttons[id + 12].Font = this.bt_right2_trigger.Font;

                this.pn_buttons.Controls.Add(this.buttons[id + 12]);

                X += this.buttons[id + 12].Width;

                this.buttons_unbind[id] = new RoundButton();
                this.buttons_unbind[id].Location = new System.Drawing.Point(X, Y);
                this.buttons_unbind[id].Size = this.bt_right_trigger_unbind.Size;
                this.buttons_unbind[id].Click += new System.EventHandler(bt_key_unbind_Click);
                this.buttons_unbind[id].Tag = this.buttons[id];

                this.buttons_unbind[id].Text = "X";
                this.buttons_unbind[id].ForeColor = Color.Red;
                this.buttons_unbind[id].Cursor = Cursors.Hand;

                this.buttons_unbind[id].Tag = new List<Button> { this.buttons[id], this.buttons[id + 12] };

                this.pn_buttons.Controls.Add(this.buttons_unbind[id]);
                
                // Rows are 36 pixels apart.
                Y += 36; // next line

                // Here i is odd, and after slots 3, 7 and 11 an extra 8 pixels splits the grid
                // into pairs of rows, so Y runs 56, 92, 136, 172, 216, 252.
                if ((i & 3) == 3)
                    Y += 8;

                X = 0;
            }
        }
        private void UCConfigButtons_Load(object sender, EventArgs e)
        {
        }
        public override void SetColorMode()
        {
            base.SetColorMode();

            this.BackColor = MForm.cm_background[MForm.colorMode];
            lb_enable_buttons.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_show_x360_desc.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_show_x360.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_left_trigger.ForeColor = MForm.cm_foreground[MForm.colorMode];
            K2XColor.SetColor_BindButton(MForm, ref bt_left_trigger);
            K2XColor.SetColor_BindButton(MForm, ref bt_left2_trigger);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_left_trigger_unbind);
            lb_right_trigger.ForeColor = MForm.cm_foreground[MForm.colorMode];
            K2XColor.SetColor_BindButton(MForm, ref bt_right_trigger);
            K2XColor.SetColor_BindButton(MForm, ref bt_right2_trigger);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_right_trigger_unbind);

            // Loops by array index rather than by visual order; both reach all twelve ids.
            for (int i = 0; i < 12; i++)
            {
                this.labels[i].ForeColor = MForm.cm_foreground[MForm.colorMode];

                K2XColor.SetColor_BindButton(MForm, ref buttons[i]);
                K2XColor.SetColor_BindButton(MForm, ref buttons[i+12]);

                K2XColor.SetColor_UnBindButton(MForm, ref buttons_unbind[i]);
                // Set after the helper call so the X ends up red whatever colour the helper
                // assigns.
                buttons_unbind[i].ForeColor = Color.Red;
            }
        }
        public override void SetFontMode()
        {
            base.SetFontMode();
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();

            lb_enable_buttons.Text = MForm.K2XLang.ConfigButtonsText.lb_enable;
            lb_enable_buttons.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

        public override void ReSetUIFields()
        {
            // An emulate value of 0 (also the default when the key is absent) counts as Xbox 360
            // mode below.
            UInt32 emulation_type = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0);

            bool x360_pad = (emulation_type == 0);

            // Detaching the handler stops the Checked assignment from re-entering
            // ts_show_desc_CheckedChanged, which itself calls ReSetUIFields.
            ts_show_x360_desc.CheckedChanged -= ts_show_desc_CheckedChanged; // do not launch updates...
            if (!bKeepDescSwitch) // the switch's own handler keeps the user's choice
                ts_show_x360_desc.Checked = x360_pad;
            ts_show_x360_desc.CheckedChanged += ts_show_desc_CheckedChanged;

            InitControllerButtons();

            // Caption names follow the description switch, while row visibility below follows the
            // profile's emulate value.
            lb_left_trigger.Text = ts_show_x360_desc.Checked ? IniHelpers.k2x_x360_trigger_names[0] : IniHelpers.k2x_ds4_trigger_names[0];
            lb_right_trigger.Text = ts_show_x360_desc.Checked ? IniHelpers.k2x_x360_trigger_names[1] : IniHelpers.k2x_ds4_trigger_names[1];

            for (int i = 0; i < 12; i++)
            {
                int id = k2x_visual_order_button[i];

                this.labels[id].Text = ts_show_x360_desc.Checked ? IniHelpers.k2x_x360_button_names[id] : IniHelpers.k2x_ds4_button_names[id];
                // In Xbox 360 mode the last two visual slots (i = 10, 11) are hidden along with their
                // key and unbind buttons.
                this.labels[id].Visible = (i < 10) || (x360_pad==false);
                this.buttons[id].Visible = (i < 10) || (x360_pad==false);
                this.buttons[id+12].Visible = (i < 10) || (x360_pad==false);
                this.buttons_unbind[id].Visible = (i < 10) || (x360_pad==false);
            }
        }

        protected override void SetButtons()
        {
            base.SetButtons();
        }

        /// <summary>
        /// Pending edits are copied into local_profile before the base merge; when bHasChanges is
        /// false local_profile is left as loaded.
        /// </summary>
        public override bool MergeChanges(ref IniData profile_main)
        {
            if (bHasChanges)
            {
                ApplyFieldsToIni();
            }

            return base.MergeChanges(ref profile_main);
        }

#region private void / Ini parsing handler
        /// <summary>
        /// Gives every key button a byte key code in Tag and a caption from local_profile, showing
        /// "..." for 0.
        /// </summary>
        private void InitControllerButtons()
        {
            UInt32 KeyAux;
            bool lt_enabled = IniHelpers.GetUInt32Ini(ref local_profile, "left_trigger", "enabled", 0) != 0;

            // A disabled trigger loads both of its keys as 0, whatever the ini holds.
            KeyAux = (lt_enabled) ? IniHelpers.GetUInt32Ini(ref local_profile, "left_trigger", "key", 0) : 0;
            // The UInt32 is cut to its low byte, so an ini value of 0x1A5 is stored as 0xA5, and
            // 0x100 becomes 0, which counts as unbound.
            this.bt_left_trigger.Tag = (byte)KeyAux;

            if ((byte)KeyAux != 0)
                this.bt_left_trigger.Text = K2XCommon.GetKeyDescription((byte)KeyAux);
            else
                this.bt_left_trigger.Text = "...";

            // Strength is read even when the trigger is disabled and keeps only its low 8 bits,
            // e.g. 300 becomes 44.
            left_trigger_strength = IniHelpers.GetUInt32Ini(ref local_profile, "left_trigger", "strength", 0) & 0xFF;

            KeyAux = (lt_enabled) ? IniHelpers.GetUInt32Ini(ref local_profile, "left_trigger", "key2", 0) : 0;
            this.bt_left2_trigger.Tag = (byte)KeyAux;

            if ((byte)KeyAux != 0)
                this.bt_left2_trigger.Text = K2XCommon.GetKeyDescription((byte)KeyAux);
            else
                this.bt_left2_trigger.Text = "...";

            bool rt_enabled = (IniHelpers.GetUInt32Ini(ref local_profile, "right_trigger", "enabled", 0) != 0);

            KeyAux = (rt_enabled) ? IniHelpers.GetUInt32Ini(ref local_profile, "right_trigger", "key", 0) : 0;
            this.bt_right_trigger.Tag = (byte)KeyAux;

            if ((byte)KeyAux != 0)
                this.bt_right_trigger.Text = K2XCommon.GetKeyDescription((byte)KeyAux);
            else
                this.bt_right_trigger.Text = "...";

            right_trigger_strength = IniHelpers.GetUInt32Ini(ref local_profile, "right_trigger", "strength", 0) & 0xFF;

            KeyAux = (rt_enabled) ? IniHelpers.GetUInt32Ini(ref local_profile, "right_trigger", "key2", 0) : 0;
            this.bt_right2_trigger.Tag = (byte)KeyAux;

            if ((byte)KeyAux != 0)
                this.bt_right2_trigger.Text = K2XCommon.GetKeyDescription((byte)KeyAux);
            else
                this.bt_right2_trigger.Text = "...";

            for (int i = 0; i < 12; i++)
            {
                int id = k2x_visual_order_button[i];
                // The first key is stored under "key_button_" plus the button's ini name and the
                // second key under "key2_button_", both in the "buttons" section.
                string key = "key_button_" + IniHelpers.k2x_ini_button_names[id];
                KeyAux = IniHelpers.GetUInt32Ini(ref local_profile, "buttons", key, 0);

                this.buttons[id].Tag = (byte)KeyAux;

                if ((byte)KeyAux != 0)
                    this.buttons[id].Text = K2XCommon.GetKeyDescription((byte)KeyAux);
                else
                    this.buttons[id].Text = "...";

                key = "key2_button_" + IniHelpers.k2x_ini_button_names[id];
                KeyAux = IniHelpers.GetUInt32Ini(ref local_profile, "buttons", key, 0);

                this.buttons[id+12].Tag = (byte)KeyAux;

                if ((byte)KeyAux != 0)
                    this.buttons[id+12].Text = K2XCommon.GetKeyDescription((byte)KeyAux);
                else
                    this.buttons[id+12].Text = "...";
            }

            // The handler is detached so that showing the loaded state does not run the clearing
            // and SetButtons logic in ts_enabled_CheckedChanged; the switch is on whenever any key
            // is bound.
            this.ts_enabled.CheckedChanged -= this.ts_enabled_CheckedChanged;
            this.ts_enabled.Checked = HasButtonsBound();
            this.ts_enabled.CheckedChanged += this.ts_enabled_CheckedChanged;

            // Panel visibility is set here because the detached handler did not run.
            this.pn_buttons.Visible = this.ts_enabled.Checked;
        }
        /// <summary>
        /// Writes every Tag and both strengths into local_profile; it needs InitControllerButtons
        /// to have run first so each Tag holds a byte.
        /// </summary>
        private void ApplyFieldsToIni()
        {
            // A trigger is enabled when either of its keys is bound, since InitControllerButtons
            // loads both keys of a disabled trigger as unbound.
            IniHelpers.SetUInt32Ini(ref local_profile, "left_trigger", "enabled", (((byte)this.bt_left_trigger.Tag) != 0 || ((byte)this.bt_left2_trigger.Tag) != 0) ? (UInt32)1 : 0, false);
            IniHelpers.SetUInt32Ini(ref local_profile, "left_trigger", "key", (byte)this.bt_left_trigger.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "left_trigger", "key2", (byte)this.bt_left2_trigger.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "left_trigger", "strength", left_trigger_strength & 0xFF, false);

            IniHelpers.SetUInt32Ini(ref local_profile, "right_trigger", "enabled", (((byte)this.bt_right_trigger.Tag) != 0 || ((byte)this.bt_right2_trigger.Tag) != 0) ? (UInt32)1 : 0, false);
            IniHelpers.SetUInt32Ini(ref local_profile, "right_trigger", "key", (byte)this.bt_right_trigger.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "right_trigger", "key2", (byte)this.bt_right2_trigger.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, "right_trigger", "strength", right_trigger_strength & 0xFF, false);

            for (int i = 0; i < 12; i++)
            {
                // Uses the same key names as InitControllerButtons, so a save followed by a load
                // round-trips.
                int id = k2x_visual_order_button[i];
                string key = "key_button_" + IniHelpers.k2x_ini_button_names[id];
                IniHelpers.SetUInt32Ini(ref local_profile, "buttons", key, (byte)this.buttons[id].Tag, true);

                key = "key2_button_" + IniHelpers.k2x_ini_button_names[id];
                IniHelpers.SetUInt32Ini(ref local_profile, "buttons", key, (byte)this.buttons[id+12].Tag, true);
            }

        }
#endregion

#region private event handle functions
        /// <summary>
        /// Both keys of a side share one strength: the left and left2 buttons edit
        /// left_trigger_strength and any other sender edits the right one. Cancelling the strength
        /// dialog returns before the key dialog opens. Accepting stores the value and marks
        /// changes, then bt_edit_key_Click rebinds the clicked button; the strength stays changed
        /// even if that second dialog is cancelled.
        /// </summary>
        private void bt_trigger_Click(object sender, EventArgs e)
        {
            using (DialogTriggerStrength dialogTriggerStrength = new DialogTriggerStrength())
            {
                dialogTriggerStrength.MForm = MForm;
                if ((sender as RoundButton) == bt_left_trigger || (sender as RoundButton) == bt_left2_trigger)
                    dialogTriggerStrength.SetTriggerValue(left_trigger_strength);
                else
                    dialogTriggerStrength.SetTriggerValue(right_trigger_strength);

                if (dialogTriggerStrength.ShowDialog(this) == DialogResult.Cancel)
                    return;
                
                if ((sender as RoundButton) == bt_left_trigger || (sender as RoundButton) == bt_left2_trigger)
                    left_trigger_strength = dialogTriggerStrength.GetTriggerValue();
                else
                    right_trigger_strength = dialogTriggerStrength.GetTriggerValue();

                bHasChanges = true;
            }

            bt_edit_key_Click(sender, e);
        }
        /// <summary>
        /// Serves every key button because it writes to the sender: Tag gets the dialog's key code
        /// and Text gets its description. Cancelling still calls SetButtons but leaves bHasChanges
        /// unchanged.
        /// </summary>
        private void bt_edit_key_Click(object sender, EventArgs e)
        {
            using (DialogChangeBind dialogCB = new DialogChangeBind())
            {
                dialogCB.MForm = MForm;
                if (dialogCB.ShowDialog(this) == DialogResult.Cancel)
                {
                    SetButtons();
                    return; // nothing to do
                }

                byte vKcode = dialogCB.newKey;
                (sender as Button).Text = dialogCB.newKeyString;
                (sender as Button).Tag = vKcode;
            }

            bHasChanges = true;
            SetButtons();
        }
        private void ts_show_desc_CheckedChanged(object sender, EventArgs e)
        {
            // Unmerged key edits go into local_profile first, so the reload below keeps them.
            if (bHasChanges)
                ApplyFieldsToIni();
            // The flag stays set only for this reload, so later reloads reset the switch from the
            // profile again.
            bKeepDescSwitch = true;
            ReSetUIFields();
            bKeepDescSwitch = false;
        }
        /// <summary>
        /// The Tag holds the row's key buttons. Only bound ones are cleared, and only then are
        /// bHasChanges and SetButtons touched, so clicking X on an empty row does nothing. With
        /// both keys bound, SetButtons runs twice.
        /// </summary>
        private void bt_key_unbind_Click(object sender, EventArgs e)
        {
            List<Button> ListBts = (sender as Button).Tag as List<Button>;

            for (int i = 0; i < ListBts.Count; i++)
            {
                if ((byte)ListBts[i].Tag != 0)
                {
                    ListBts[i].Tag = (byte)0;
                    ListBts[i].Text = "...";

                    bHasChanges = true;
                    SetButtons();
                }
            }
        }
        /// <summary>
        /// Returns true if any of the four trigger keys or the 24 button keys is non-zero; the
        /// short-circuit stops reading Tags after the first bound key.
        /// </summary>
        private bool HasButtonsBound()
        {
            bool hasKey = false;
            hasKey = hasKey || ((byte)bt_left_trigger.Tag != 0);
            hasKey = hasKey || ((byte)bt_left2_trigger.Tag != 0);
            hasKey = hasKey || ((byte)bt_right_trigger.Tag != 0);
            hasKey = hasKey || ((byte)bt_right2_trigger.Tag != 0);

            for (int i = 0; i < 12; i++)
            {
                hasKey = hasKey || ((byte)buttons[i].Tag != 0);
                hasKey = hasKey || ((byte)buttons[i+12].Tag != 0);
            }

            return hasKey;
        }

        /// <summary>
        /// Switching off unbinds every key; switching on only shows the panel again and leaves
        /// every key unbound.
        /// </summary>
        private void ts_enabled_CheckedChanged(object sender, EventArgs e)
        {
            if (ts_enabled.Checked == false)
            {
                // Measured before clearing, so bHasChanges is raised only when a binding is
                // actually removed; switching off with nothing bound leaves it as it was.
                bool hasKey = HasButtonsBound();   
                this.bt_left_trigger.Tag = (byte)0;
                this.bt_left_trigger.Text = "...";

                this.bt_left2_trigger.Tag = (byte)0;
                this.bt_left2_trigger.Text = "...";

                this.bt_right_trigger.Tag = (byte)0;
                this.bt_right_trigger.Text = "...";

                this.bt_right2_trigger.Tag = (byte)0;
                this.bt_right2_trigger.Text = "...";

                for (int i = 0; i < 12; i++)
                {
                    this.buttons[i].Tag = (byte)0;
                    this.buttons[i].Text = "...";

                    this.buttons[i+12].Tag = (byte)0;
                    this.buttons[i+12].Text = "...";
                }

                bHasChanges |= hasKey;

                if (bHasChanges)
                    SetButtons();
            }

            // The panel is shown or hidden in both directions, so the grid follows the switch.
            pn_buttons.Visible = ts_enabled.Checked;
        }
#endregion
    }
}

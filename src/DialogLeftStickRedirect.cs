/*
 * Runs a two-step modal dialog that configures the left-stick redirect. Step 0 picks up to two
 * hold keys and two toggle keys, and step 1 picks the key used for each stick direction. Callers
 * load committed values with SetValues, and the user's current stick keys with
 * SetUserLeftStickMovementKeys, before showing it, then read the results back with GetValues.
 * While the dialog is open, each key button's Tag holds its pending key code as a boxed UInt32,
 * and the private fields change only when Ok commits. setup_state selects the step, and SetButtons
 * redraws visibility and captions after each action.
 */
using gui_controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    public partial class DialogLeftStickRedirect : DialogBase
    {
        /// <summary>
        /// Movement keys the user already has on the left stick, filled by
        /// SetUserLeftStickMovementKeys. bt_ok_Click refuses any direction remap found in this
        /// list. Entries may include zeros, but these never match because remap keys of 0 are
        /// skipped before the lookup.
        /// </summary>
        private List<UInt32> user_left_stick_keys = new List<UInt32>();

        /// <summary>
        /// Committed key codes, with 0 meaning unbound. They are copied into the button Tags on
        /// load and written back from the Tags only when Ok commits, so Cancel leaves them as
        /// SetValues set them.
        /// </summary>
        private UInt32 hold_key = 0;
        private UInt32 hold_key2 = 0;
        private UInt32 toggle_key = 0;
        private UInt32 toggle_key2 = 0;
        private UInt32 remap_left = 0;
        private UInt32 remap_right = 0;
        private UInt32 remap_up = 0;
        private UInt32 remap_down = 0;
        /// <summary>
        /// A value of 0 shows the hold/toggle step and 1 shows the direction step. bt_ok_Click
        /// advances it and bt_cancel_Click returns it to 0.
        /// </summary>
        private UInt32 setup_state = 0;


        public DialogLeftStickRedirect()
            : base()
        {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // This is the only place the committed fields are copied to the buttons, so values
            // given to SetValues after loading are not shown.
            DialogLeftStickRedirect_Load2();
        }
        private void DialogLeftStickRedirect_Load(object sender, EventArgs e)
        {

        }
        private void DialogLeftStickRedirect_Load2()
        {
            // Each Tag gets the boxed UInt32 field value. SetButtons and bt_ok_Click unbox it with
            // (UInt32), so a Tag holding any other type would throw InvalidCastException there.
            bt_hold_key.Tag = hold_key;
            bt_hold_key2.Tag = hold_key2;
            bt_toggle_key.Tag = toggle_key;
            bt_toggle_key2.Tag = toggle_key2;
            bt_edit_left_key.Tag = remap_left;
            bt_edit_right_key.Tag = remap_right;
            bt_edit_up_key.Tag = remap_up;
            bt_edit_down_key.Tag = remap_down;
            // Buttons for unbound keys keep the designer's "..." caption. The cast to byte keeps
            // only the low 8 bits, so a stored code of 0x141 would be described as 0x41. Codes
            // coming from bt_key_Click are bytes and fit.
            if (hold_key != 0) { bt_hold_key.Text = K2XCommon.GetKeyDescription((byte)hold_key); }
            if (hold_key2 != 0) { bt_hold_key2.Text = K2XCommon.GetKeyDescription((byte)hold_key2); }
            if (toggle_key != 0) { bt_toggle_key.Text = K2XCommon.GetKeyDescription((byte)toggle_key); }
            if (toggle_key2 != 0) { bt_toggle_key2.Text = K2XCommon.GetKeyDescription((byte)toggle_key2); }
            if (remap_left != 0) { bt_edit_left_key.Text = K2XCommon.GetKeyDescription((byte)remap_left); }
            if (remap_right != 0) { bt_edit_right_key.Text = K2XCommon.GetKeyDescription((byte)remap_right); }
            if (remap_up != 0) { bt_edit_up_key.Text = K2XCommon.GetKeyDescription((byte)remap_up); }
            if (remap_down != 0) { bt_edit_down_key.Text = K2XCommon.GetKeyDescription((byte)remap_down); }
            // Each X button remembers the edit button it clears, and bt_movement_unbind_Click
            // reads it from the sender's Tag. This wiring must be in place before those buttons
            // can be clicked.
            bt_left_unbind.Tag = bt_edit_left_key;
            bt_right_unbind.Tag = bt_edit_right_key;
            bt_up_unbind.Tag = bt_edit_up_key;
            bt_down_unbind.Tag = bt_edit_down_key;
            SetButtons();
        }
        public override void SetColorMode()
        {
            base.SetColorMode();
            // Colors come from MForm's palette indexed by its current colorMode, replacing the
            // designer's default label color.
            lb_description.ForeColor = MForm.cm_foreground[MForm.colorMode];

            K2XColor.SetColor_BindButton(MForm, ref bt_hold_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_hold_key2);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_hold_key_unbind);
            K2XColor.SetColor_BindButton(MForm, ref bt_toggle_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_toggle_key2);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_toggle_key_unbind);

            lb_left.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_right.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_up.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_down.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_hold_keys.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_toggle_keys.ForeColor = MForm.cm_foreground[MForm.colorMode];
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_left_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_right_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_up_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_down_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_left_unbind);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_right_unbind);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_up_unbind);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_down_unbind);
            K2XColor.SetColor_NavButton(MForm, ref bt_cancel);
            K2XColor.SetColor_NavButton(MForm, ref bt_ok);
        }
        public override void SetFontMode()
        {
            base.SetFontMode();
        }
        public override void SetLanguageMode()
        {
            base.SetLanguageMode();
            // Only static labels are translated here. The title, the description and the Ok/Cancel
            // captions depend on the step and are set by SetButtons instead.
            bt_cancel.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            bt_ok.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_up.Text = MForm.K2XLang.genericText.Up;
            lb_up.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_down.Text = MForm.K2XLang.genericText.Down;
            lb_down.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_left.Text = MForm.K2XLang.genericText.Left;
            lb_left.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_right.Text = MForm.K2XLang.genericText.Right;
            lb_right.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_hold_keys.Text = MForm.K2XLang.DialogLeftStickRedirectText.lb_hold_key;
            lb_hold_keys.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_toggle_keys.Text = MForm.K2XLang.DialogLeftStickRedirectText.lb_toggle_key;
            lb_toggle_keys.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }
        private void SetButtons()
        {
            // The two groups are shown exclusively: with setup_state 0 only the hold/toggle
            // controls are visible, and with 1 only the direction controls.
            bt_hold_key.Visible = (setup_state == 0);
            bt_hold_key2.Visible = (setup_state == 0);
            bt_hold_key_unbind.Visible = (setup_state == 0);
            bt_toggle_key.Visible = (setup_state == 0);
            bt_toggle_key2.Visible = (setup_state == 0);
            bt_toggle_key_unbind.Visible = (setup_state == 0);
            lb_hold_keys.Visible = (setup_state == 0);
            lb_toggle_keys.Visible = (setup_state == 0);

            lb_left.Visible = (setup_state == 1);
            lb_right.Visible = (setup_state == 1);
            lb_up.Visible = (setup_state == 1);
            lb_down.Visible = (setup_state == 1);
            bt_edit_left_key.Visible = (setup_state == 1);
            bt_edit_right_key.Visible = (setup_state == 1);
            bt_edit_up_key.Visible = (setup_state == 1);
            bt_edit_down_key.Visible = (setup_state == 1);
            bt_left_unbind.Visible = (setup_state == 1);
            bt_right_unbind.Visible = (setup_state == 1);
            bt_up_unbind.Visible = (setup_state == 1);
            bt_down_unbind.Visible = (setup_state == 1);
            if (setup_state == 0)
            {
                this.Text = MForm.K2XLang.DialogLeftStickRedirectText.lb_title_state_0;
                lb_description.Text = MForm.K2XLang.DialogLeftStickRedirectText.lb_description_state_0;
                bt_cancel.Text = MForm.K2XLang.genericText.Cancel;
                // Ok's caption compares the pending Tags with the committed fields. If they differ
                // and all four Tags are now 0, Ok finishes at once and commits the cleared keys;
                // otherwise it reads Next. If nothing changed and all are 0, there is nothing to
                // save, so Ok is hidden. Example: with committed hold_key 0x20, clicking the hold
                // X button leaves all Tags 0 but different, so Ok is shown.
                if ((UInt32)bt_hold_key.Tag != hold_key
                 || (UInt32)bt_hold_key2.Tag != hold_key2
                 || (UInt32)bt_toggle_key.Tag != toggle_key
                 || (UInt32)bt_toggle_key2.Tag != toggle_key2)
                {
                    if ((UInt32)bt_hold_key.Tag == 0
                 && (UInt32)bt_hold_key2.Tag == 0
                 && (UInt32)bt_toggle_key.Tag == 0
                 && (UInt32)bt_toggle_key2.Tag == 0)
                    {
                        bt_ok.Text = MForm.K2XLang.genericText.Ok;
                    }
                    else
                    {
                        bt_ok.Text = MForm.K2XLang.genericText.Next;
                    }
                    bt_ok.Visible = true;
                }
                else
                {
                    if ((UInt32)bt_hold_key.Tag == 0
                 && (UInt32)bt_hold_key2.Tag == 0
                 && (UInt32)bt_toggle_key.Tag == 0
                 && (UInt32)bt_toggle_key2.Tag == 0)
                    {
                        bt_ok.Visible = false;
                    }
                    else
                    {
                        bt_ok.Text = MForm.K2XLang.genericText.Next;
                    }
                }
            }
            else
            {
                // Step 1 offers Ok to finish and relabels Cancel as Previous, which
                // bt_cancel_Click handles by returning to step 0.
                this.Text = MForm.K2XLang.DialogLeftStickRedirectText.lb_title_state_1;
                lb_description.Text = MForm.K2XLang.DialogLeftStickRedirectText.lb_description_state_1;
                bt_ok.Text = MForm.K2XLang.genericText.Ok;
                bt_cancel.Text = MForm.K2XLang.genericText.Previous;
            }
            InvalidateTitle();
        }
        private void bt_ok_Click(object sender, EventArgs e)
        {
            if (setup_state == 0)
            {
                // In step 0, Ok commits and closes only when every hold and toggle key is cleared,
                // which turns the redirect off. If any key is bound, it falls through to the
                // increment below and moves to the direction step without committing.
                if (
                    (UInt32)bt_hold_key.Tag == 0
                 && (UInt32)bt_hold_key2.Tag == 0
                 && (UInt32)bt_toggle_key.Tag == 0
                 && (UInt32)bt_toggle_key2.Tag == 0)
                {
                    hold_key = (UInt32)bt_hold_key.Tag;
                    hold_key2 = (UInt32)bt_hold_key2.Tag;
                    toggle_key = (UInt32)bt_toggle_key.Tag;
                    toggle_key2 = (UInt32)bt_toggle_key2.Tag;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            else
            {
                // A direction key that is already one of the user's left-stick movement keys is
                // rejected with the circular-mapping message, and the step stays at 1. Unbound
                // directions (0) are skipped. Example: if the list holds 0x41 and
                // bt_edit_left_key.Tag is 0x41, the dialog stays open.
                if (((UInt32)bt_edit_left_key.Tag != 0 && (user_left_stick_keys.Contains((UInt32)bt_edit_left_key.Tag)))
                    || ((UInt32)bt_edit_right_key.Tag != 0 && (user_left_stick_keys.Contains((UInt32)bt_edit_right_key.Tag)))
                    || ((UInt32)bt_edit_up_key.Tag != 0 && (user_left_stick_keys.Contains((UInt32)bt_edit_up_key.Tag)))
                    || ((UInt32)bt_edit_down_key.Tag != 0 && (user_left_stick_keys.Contains((UInt32)bt_edit_down_key.Tag))))
                {
                    MessageBox.Show(MForm.K2XLang.DialogLeftStickRedirectText.lb_error_circular);
                    return;
                }
                else
                {
                    // Hold and toggle keys are committed here together with the directions, so
                    // pending Tags from both steps are saved in one go.
                    hold_key = (UInt32)bt_hold_key.Tag;
                    hold_key2 = (UInt32)bt_hold_key2.Tag;
                    toggle_key = (UInt32)bt_toggle_key.Tag;
                    toggle_key2 = (UInt32)bt_toggle_key2.Tag;
                    remap_left = (UInt32)bt_edit_left_key.Tag;
                    remap_right = (UInt32)bt_edit_right_key.Tag;
                    remap_up = (UInt32)bt_edit_up_key.Tag;
                    remap_down = (UInt32)bt_edit_down_key.Tag;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            // This runs on every path that does not return, including after DialogResult has been
            // set. SetButtons then redraws for the new step.
            setup_state++;
            SetButtons();
        }
        private void bt_cancel_Click(object sender, EventArgs e)
        {
            // Previous keeps all pending Tags, so going back to step 0 and forward again preserves
            // edits. Only Cancel in step 0 closes the dialog, and it leaves the committed fields
            // untouched.
            if (setup_state == 0)
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            else
                setup_state = 0;
            SetButtons();
        }
        /// <summary>
        /// Each call appends all eight values, two keys per direction, without clearing the list
        /// first.
        /// </summary>
        public void SetUserLeftStickMovementKeys(UInt32 left, UInt32 right, UInt32 up, UInt32 down
                    , UInt32 left2, UInt32 right2, UInt32 up2, UInt32 down2)
        {
            user_left_stick_keys.Add(left);
            user_left_stick_keys.Add(right);
            user_left_stick_keys.Add(up);
            user_left_stick_keys.Add(down);
            user_left_stick_keys.Add(left2);
            user_left_stick_keys.Add(right2);
            user_left_stick_keys.Add(up2);
            user_left_stick_keys.Add(down2);
        }
        /// <summary>
        /// Stores committed values only. Call this before the dialog loads, because Load2 is what
        /// copies them onto the buttons.
        /// </summary>
        public void SetValues(UInt32 h_key, UInt32 h_key2, UInt32 t_key, UInt32 t_key2,
                          UInt32 r_left, UInt32 r_right, UInt32 r_up, UInt32 r_down)
        {
            hold_key = h_key;
            hold_key2 = h_key2;
            toggle_key = t_key;
            toggle_key2 = t_key2;
            remap_left = r_left;
            remap_right = r_right;
            remap_up = r_up;
            remap_down = r_down;
        }
        /// <summary>
        /// Returns the committed fields, which equal the SetValues input unless Ok committed.
        /// </summary>
        public void GetValues(ref UInt32 h_key, ref UInt32 h_key2, ref UInt32 t_key, ref UInt32 t_key2,
                          ref UInt32 r_left, ref UInt32 r_right, ref UInt32 r_up, ref UInt32 r_down)
        {
            h_key = hold_key;
            h_key2 = hold_key2;
            t_key = toggle_key;
            t_key2 = toggle_key2;
            r_left = remap_left;
            r_right = remap_right;
            r_up = remap_up;
            r_down = remap_down;
        }


        /// <summary>
        /// Shared by all eight key buttons, so the clicked button itself receives the new caption
        /// and key. A cancelled bind dialog leaves it unchanged and skips SetButtons.
        /// </summary>
        private void bt_key_Click(object sender, EventArgs e)
        {
            using (var bind_dialog = new DialogChangeBind())
            {
                bind_dialog.MForm = MForm;
                var result = bind_dialog.ShowDialog(this);
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                // The byte key is widened to UInt32 before it is stored in Tag, because unboxing a
                // boxed byte with (UInt32) throws.
                byte newKey = bind_dialog.newKey;
                (sender as Button).Text = bind_dialog.newKeyString;
                (sender as Button).Tag = (UInt32)newKey;
            }
            SetButtons();
        }

        /// <summary>
        /// One X button clears both hold keys together. The change stays pending until Ok commits
        /// it.
        /// </summary>
        private void bt_hold_key_unbind_Click(object sender, EventArgs e)
        {
            bt_hold_key.Text = "...";
            // Writing (UInt32)0 keeps Tag a boxed UInt32; a plain 0 would box an int and break the
            // unboxing in SetButtons.
            bt_hold_key.Tag = (UInt32)0;
            bt_hold_key2.Text = "...";
            bt_hold_key2.Tag = (UInt32)0;
            SetButtons();
        }

        /// <summary>
        /// Clears both toggle keys together, as the pending Tags only.
        /// </summary>
        private void bt_toggle_key_unbind_Click(object sender, EventArgs e)
        {
            bt_toggle_key.Text = "...";
            bt_toggle_key.Tag = (UInt32)0;
            bt_toggle_key2.Text = "...";
            bt_toggle_key2.Tag = (UInt32)0;
            SetButtons();
        }

        private void bt_movement_unbind_Click(object sender, EventArgs e)
        {
            // The X button's Tag was set in Load2 to the edit button it clears.
            RoundButton but = (sender as RoundButton).Tag as RoundButton;
            but.Text = "...";
            but.Tag = (UInt32)0;
            SetButtons();
        }
    }
}

using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using IniParser.Model;

namespace keys2xinput_gui
{
    /// <summary>
    /// The options page: the profile's GUI type, the emulated controller, how input is captured,
    /// the core's priorities, confining the mouse to a window and the Fortnite workarounds.
    /// </summary>
    public partial class UCConfigOptions : UCBase
    {
        /// <summary>Stored values of the three priority choices, in the order of the lists.</summary>
        private static readonly uint[] process_priorities = { (uint)ProcessPriorityClass.High, (uint)ProcessPriorityClass.AboveNormal, (uint)ProcessPriorityClass.Normal };
        /// <summary>
        /// Same order as the thread list: Highest, Above normal, Normal. An index of the list is an
        /// index here.
        /// </summary>
        private static readonly uint[] thread_priorities = { (uint)ThreadPriorityLevel.Highest, (uint)ThreadPriorityLevel.AboveNormal, (uint)ThreadPriorityLevel.Normal };

        private ToolTip info_tooltip = new ToolTip();

        public UCConfigOptions()
        {
            InitializeComponent();

            ts_keyboard.checkedKnobColor = Color.Coral;
            ts_mouse.checkedKnobColor = Color.Coral;
            ts_block_keys.checkedKnobColor = Color.Coral;
            ts_auto_toggle_gamepad.checkedKnobColor = Color.Coral;
            ts_auto_confine_mouse.checkedKnobColor = Color.Coral;
            ts_bus_fix.checkedKnobColor = Color.Coral;

            // The tooltip is created by this control rather than the designer container, so it is
            // disposed here.
            this.Disposed += new EventHandler(UCConfigOptions_Disposed);

            // These delays are in milliseconds.
            info_tooltip.InitialDelay = 200;
            info_tooltip.ReshowDelay = 200;
            info_tooltip.IsBalloon = true;
        }

        private void UCConfigOptions_Disposed(object sender, EventArgs e)
        {
            info_tooltip.Dispose();
        }

        private void UCConfigOptions_Load(object sender, EventArgs e)
        {

        }

        public override void SetColorMode()
        {
            base.SetColorMode();
            this.BackColor = MForm.cm_background[MForm.colorMode];

            gb_gui.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_gui_type.ForeColor = MForm.cm_foreground[MForm.colorMode];
            gb_controller.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_type.ForeColor = MForm.cm_foreground[MForm.colorMode];
            gb_priority.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_process.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_thread.ForeColor = MForm.cm_foreground[MForm.colorMode];
            gb_fn_workarounds.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_bus_fix.ForeColor = MForm.cm_foreground[MForm.colorMode];
            ts_bus_fix.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_leftstick_redirect.ForeColor = MForm.cm_foreground[MForm.colorMode];
            gb_capture.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_keyboard.ForeColor = MForm.cm_foreground[MForm.colorMode];
            ts_keyboard.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_mouse.ForeColor = MForm.cm_foreground[MForm.colorMode];
            ts_mouse.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_block_keys.ForeColor = MForm.cm_foreground[MForm.colorMode];
            ts_block_keys.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_block_custom.ForeColor = MForm.cm_foreground[MForm.colorMode];
            gb_confine_to_window.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_auto_toggle_gamepad.ForeColor = MForm.cm_foreground[MForm.colorMode];
            ts_auto_toggle_gamepad.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_auto_confine_mouse.ForeColor = MForm.cm_foreground[MForm.colorMode];
            ts_auto_confine_mouse.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_cm_keybind.ForeColor = MForm.cm_foreground[MForm.colorMode];

            K2XColor.SetColor_ComboBox(MForm, ref cb_gui_type);
            K2XColor.SetColor_ComboBox(MForm, ref cb_type);
            K2XColor.SetColor_ComboBox(MForm, ref cb_process);
            K2XColor.SetColor_ComboBox(MForm, ref cb_thread);
            K2XColor.SetColor_BindButton(MForm, ref bt_cm_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_cm_unbind);
            K2XColor.SetColor_BindButton(MForm, ref bt_confine);
            K2XColor.SetColor_BindButton(MForm, ref bt_leftstick_redirect);
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();
            // All texts come from the current language, so SetLanguageMode must run again after
            // the language changes.
            ConfigOptionsText t = MForm.K2XLang.ConfigOptionsText;
            RightToLeft rtl = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            gb_gui.Text = t.gb_gui;
            lb_gui_type.Text = t.lb_gui_type;
            gb_controller.Text = t.gb_controller;
            lb_type.Text = t.lb_type;
            gb_capture.Text = t.gb_capture;
            lb_keyboard.Text = t.lb_keyboard;
            lb_mouse.Text = t.lb_mouse;
            lb_block_keys.Text = t.lb_block_keys;
            lb_block_custom.Text = t.lb_block_custom;
            gb_priority.Text = t.gb_priority;
            lb_process.Text = t.lb_process;
            lb_thread.Text = t.lb_thread;
            gb_confine_to_window.Text = t.gb_confine_to_window;
            lb_auto_toggle_gamepad.Text = t.lb_auto_toggle_gamepad;
            lb_auto_confine_mouse.Text = t.lb_auto_confine_mouse;
            lb_cm_keybind.Text = t.lb_cm_keybind;
            bt_confine.Text = MForm.K2XLang.genericText.Setup;
            gb_fn_workarounds.Text = t.gb_fn_workarounds;
            lb_bus_fix.Text = t.lb_bus_fix;
            lb_leftstick_redirect.Text = t.lb_leftstick_redirect;
            bt_leftstick_redirect.Text = MForm.K2XLang.genericText.Setup;

            // The lists keep their selection while their texts change.
            SetItems(cb_gui_type, t.lb_gui_generic, t.lb_gui_fortnite, t.lb_gui_fortntie_adv, t.lb_gui_expert);
            SetItems(cb_process, t.cb_prio_high, t.cb_prio_above_normal, t.cb_prio_normal);
            SetItems(cb_thread, t.cb_prio_high, t.cb_prio_above_normal, t.cb_prio_normal);

            info_tooltip.SetToolTip(lb_gui_type, t.tooltip_gametype);
            info_tooltip.SetToolTip(lb_type, t.tooltip_controller_type);
            info_tooltip.SetToolTip(lb_keyboard, t.tooltip_keyboard_capture);
            info_tooltip.SetToolTip(lb_mouse, t.tooltip_mouse_capture);
            info_tooltip.SetToolTip(lb_block_keys, t.tooltip_block_keys);
            info_tooltip.SetToolTip(lb_process, t.tooltip_priority);
            info_tooltip.SetToolTip(lb_thread, t.tooltip_priority);
            info_tooltip.SetToolTip(lb_auto_toggle_gamepad, t.tooltip_auto_toggle_gamepad);
            info_tooltip.SetToolTip(lb_auto_confine_mouse, t.tooltip_auto_confine_mouse);
            info_tooltip.SetToolTip(lb_cm_keybind, t.tooltip_mouse_conf_keybind);
            info_tooltip.SetToolTip(lb_bus_fix, t.tooltip_bus_jump_fix);
            info_tooltip.SetToolTip(lb_leftstick_redirect, t.tooltip_leftstick_redirect);

            // RightToLeft is an ambient property, so controls inside each group box follow it
            // unless they set their own.
            gb_gui.RightToLeft = rtl;
            gb_controller.RightToLeft = rtl;
            gb_priority.RightToLeft = rtl;
            gb_fn_workarounds.RightToLeft = rtl;
            gb_capture.RightToLeft = rtl;
            gb_confine_to_window.RightToLeft = rtl;
        }

        private void SetItems(FlatCombo cb, params string[] items)
        {
            // Clearing the items drops the selection, so the index is saved first and set again.
            // The new lists have as many items as the old ones, so the saved index stays in range.
            // An index of -1 is kept as no selection. The handlers are attached afterwards,
            // whatever their state before.
            int index = cb.SelectedIndex;
            Detach();
            cb.Items.Clear();
            cb.Items.AddRange(items);
            cb.SelectedIndex = index;
            Attach();
        }

        // Programmatic changes of the controls don't count as edits.
        private void Detach()
        {
            cb_gui_type.SelectedIndexChanged -= cb_gui_type_SelectedIndexChanged;
            cb_type.SelectedIndexChanged -= cb_type_SelectedIndexChanged;
            cb_process.SelectedIndexChanged -= OnRestartChange;
            cb_thread.SelectedIndexChanged -= OnRestartChange;
            ts_keyboard.CheckedChanged -= OnRestartChange;
            ts_mouse.CheckedChanged -= OnRestartChange;
            ts_block_keys.CheckedChanged -= ts_block_keys_CheckedChanged;
            ts_auto_toggle_gamepad.CheckedChanged -= OnChange;
            ts_auto_confine_mouse.CheckedChanged -= OnChange;
            ts_bus_fix.CheckedChanged -= OnChange;
        }

        private void Attach()
        {
            // Removing first keeps each handler from being subscribed twice when Attach runs while
            // the handlers are already attached. Removing a handler that is not subscribed does
            // nothing.
            Detach();
            cb_gui_type.SelectedIndexChanged += cb_gui_type_SelectedIndexChanged;
            cb_type.SelectedIndexChanged += cb_type_SelectedIndexChanged;
            cb_process.SelectedIndexChanged += OnRestartChange;
            cb_thread.SelectedIndexChanged += OnRestartChange;
            ts_keyboard.CheckedChanged += OnRestartChange;
            ts_mouse.CheckedChanged += OnRestartChange;
            ts_block_keys.CheckedChanged += ts_block_keys_CheckedChanged;
            ts_auto_toggle_gamepad.CheckedChanged += OnChange;
            ts_auto_confine_mouse.CheckedChanged += OnChange;
            ts_bus_fix.CheckedChanged += OnChange;
        }

        public override void ReSetUIFields()
        {
            Detach();
            uint gui_type = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "gui_type", 0);
            // A stored value at or past NUM_GUI_TYPES shows as the generic type. Nothing is
            // written back unless the user picks a type.
            cb_gui_type.SelectedIndex = (gui_type < (uint)GUI_TYPE.NUM_GUI_TYPES) ? (int)gui_type : (int)GUI_TYPE.GENERIC_USE;
            // Any nonzero value shows as the second entry. For example, a stored 2 appears as
            // index 1 and is written as 1 only when the user changes the controller type.
            cb_type.SelectedIndex = (IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0) == 0) ? 0 : 1;
            cb_process.SelectedIndex = PriorityIndex(process_priorities, IniHelpers.GetUInt32Ini(ref local_profile, "settings", "process_priority_class", (uint)ProcessPriorityClass.Normal));
            cb_thread.SelectedIndex = PriorityIndex(thread_priorities, IniHelpers.GetUInt32Ini(ref local_profile, "settings", "thread_priority", (uint)ThreadPriorityLevel.Normal));
            ts_keyboard.Checked = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "hook_method", 0) != 0;
            ts_mouse.Checked = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "hook_method_mouse", 0) != 0;

            // A value of 1 turns the switch on, and 2 shows the custom label with the switch off.
            // Any other value leaves both off.
            int block = IniHelpers.GetBlockKeys(ref local_profile);
            ts_block_keys.Checked = (block == 1);
            lb_block_custom.Visible = (block == 2);

            ts_auto_toggle_gamepad.Checked = IniHelpers.GetUInt32Ini(ref local_profile, "qol_foreground_window", "auto_confine_gamepad", 0) != 0;
            ts_auto_confine_mouse.Checked = IniHelpers.GetUInt32Ini(ref local_profile, "qol_foreground_window", "auto_confine_mouse", 0) != 0;
            // Only the low byte is kept. For example, 0x141 becomes 0x41.
            byte key = (byte)IniHelpers.GetUInt32Ini(ref local_profile, "qol_mouse", "confine_mouse_key", 0);
            bt_cm_key.Tag = key;
            bt_cm_key.Text = (key != 0) ? K2XCommon.GetKeyDescription(key) : "...";
            // The bus jump fix defaults to on when the key is absent.
            ts_bus_fix.Checked = IniHelpers.GetUInt32Ini(ref local_profile, "qol_fortnite", "bus_jump_fix", 1) != 0;
            Attach();
        }

        private static int PriorityIndex(uint[] values, uint value)
        {
            int index = Array.IndexOf(values, value);
            // A stored value that is not in the list shows as the last entry, Normal. For example,
            // a process priority of Idle shows as Normal, and it is written back as Normal once
            // the page has changes.
            return (index < 0) ? values.Length - 1 : index;
        }

        public override bool MergeChanges(ref IniData profile_main)
        {
            // Without changes, the profile keeps the values as read, including any priority that
            // PriorityIndex replaced with Normal on screen.
            if (bHasChanges)
                ApplyFieldsToIni();
            return base.MergeChanges(ref profile_main);
        }

        /// <summary>
        /// Writes the controls into the page's profile. The GUI type, the controller type, the
        /// block keys and the two dialogs write theirs when they change.
        /// </summary>
        private void ApplyFieldsToIni()
        {
            // Both priority lists always have a selection in the range 0 to 2 here, because
            // ReSetUIFields sets one from PriorityIndex.
            IniHelpers.SetUInt32Ini(ref local_profile, "settings", "process_priority_class", process_priorities[cb_process.SelectedIndex]);
            IniHelpers.SetUInt32Ini(ref local_profile, "settings", "thread_priority", thread_priorities[cb_thread.SelectedIndex]);
            IniHelpers.SetUInt32Ini(ref local_profile, "settings", "hook_method", ts_keyboard.Checked ? 1u : 0u, false);
            IniHelpers.SetUInt32Ini(ref local_profile, "settings", "hook_method_mouse", ts_mouse.Checked ? 1u : 0u, false);
            IniHelpers.SetUInt32Ini(ref local_profile, "qol_foreground_window", "auto_confine_gamepad", ts_auto_toggle_gamepad.Checked ? 1u : 0u, false);
            IniHelpers.SetUInt32Ini(ref local_profile, "qol_foreground_window", "auto_confine_mouse", ts_auto_confine_mouse.Checked ? 1u : 0u, false);
            // Tag must hold a boxed byte here. ReSetUIFields and the unbind button always store
            // one.
            IniHelpers.SetUInt32Ini(ref local_profile, "qol_mouse", "confine_mouse_key", (byte)bt_cm_key.Tag);
            IniHelpers.SetUInt32Ini(ref local_profile, "qol_fortnite", "bus_jump_fix", ts_bus_fix.Checked ? 1u : 0u, false);
        }

        private void OnChange(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();
        }

        // The core reads these when it starts.
        private void OnRestartChange(object sender, EventArgs e)
        {
            // This is set before OnChange, so it is already set when SetButtons runs.
            bNeedRestart = true;
            OnChange(sender, e);
        }

        private void cb_gui_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            GUI_TYPE gui_type = (GUI_TYPE)cb_gui_type.SelectedIndex;

            // The page's other edits are kept, whatever the answer.
            ApplyFieldsToIni();
            // Warn only where the new type rewrites values of the profile.
            IniData check = (IniData)local_profile.Clone();
            IniHelpers.SetUInt32Ini(ref check, "settings", "gui_type", (uint)gui_type, false);
            if (!IniHelpers.IsIniGUITypeCorrect(ref check)
                && MessageBox.Show(this, MForm.K2XLang.ConfigOptionsText.msg_warning_gui, MForm.K2XLang.genericText.Information, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                // This restores the previous selection with the handlers detached, so resetting
                // the list does not call this handler again.
                ReSetUIFields();
                return;
            }

            IniHelpers.SetIniGUIType__forcedChange(ref local_profile, gui_type);
            // The forced change may rewrite values this page shows, so the controls are reloaded
            // from the profile.
            ReSetUIFields();
            OnRestartChange(sender, e);
        }

        private void cb_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint emulate = (uint)cb_type.SelectedIndex;
            IniHelpers.SetUInt32Ini(ref local_profile, "settings", "emulate", emulate, false);
            // This runs after emulate is written, with the new value, since the adjustment depends
            // on the controller type.
            IniHelpers.GUIType_FortniteBasic_verify_diag_up_max_angle(ref local_profile, emulate);
            OnRestartChange(sender, e);
        }

        private void ts_block_keys_CheckedChanged(object sender, EventArgs e)
        {
            IniHelpers.SetBlockKeys(ref local_profile, ts_block_keys.Checked);
            // Toggling replaces a custom block set with plain on or off, so the custom label no
            // longer applies.
            lb_block_custom.Visible = false;
            OnChange(sender, e);
        }

        private void bt_cm_key_Click(object sender, EventArgs e)
        {
            using (DialogChangeBind dialog = new DialogChangeBind())
            {
                dialog.MForm = this.MForm;
                // Only Cancel discards the new key. Any other result is taken as accepted.
                if (dialog.ShowDialog(this) == DialogResult.Cancel)
                    return;
                bt_cm_key.Text = dialog.newKeyString;
                bt_cm_key.Tag = dialog.newKey;
            }
            OnChange(sender, e);
        }

        private void bt_cm_unbind_Click(object sender, EventArgs e)
        {
            bt_cm_key.Text = "...";
            // The cast to byte matters: Tag is unboxed as byte when the profile is written, and a
            // boxed int would throw InvalidCastException there.
            bt_cm_key.Tag = (byte)0;
            OnChange(sender, e);
        }

        private void bt_confine_Click(object sender, EventArgs e)
        {
            using (DialogConfineToWindow dialog = new DialogConfineToWindow())
            {
                dialog.MForm = this.MForm;
                dialog.SetValues((uint)IniHelpers.GetInt32Ini(ref local_profile, "qol_mouse", "confine_mouse_opt", 0),
                    IniHelpers.GetInt32Ini(ref local_profile, "qol_mouse", "confine_mouse_pad_left", 0),
                    IniHelpers.GetInt32Ini(ref local_profile, "qol_mouse", "confine_mouse_pad_right", 0),
                    IniHelpers.GetInt32Ini(ref local_profile, "qol_mouse", "confine_mouse_pad_top", 0),
                    IniHelpers.GetInt32Ini(ref local_profile, "qol_mouse", "confine_mouse_pad_bottom", 0),
                    IniHelpers.GetStringUTF16(ref local_profile, "qol_foreground_window", "window_title"),
                    IniHelpers.GetStringUTF16(ref local_profile, "qol_foreground_window", "window_class"),
                    IniHelpers.GetStringUTF16(ref local_profile, "qol_foreground_window", "window_filename"));
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                uint opt = 0;
                int left = 0, right = 0, top = 0, bottom = 0;
                string title = "", class_name = "", filename = "";
                // These locals start initialised because C# requires a definite value before
                // passing them by ref.
                dialog.GetValues(ref opt, ref left, ref right, ref top, ref bottom, ref title, ref class_name, ref filename);
                IniHelpers.SetInt32Ini(ref local_profile, "qol_mouse", "confine_mouse_opt", (int)opt);
                IniHelpers.SetInt32Ini(ref local_profile, "qol_mouse", "confine_mouse_pad_left", left);
                IniHelpers.SetInt32Ini(ref local_profile, "qol_mouse", "confine_mouse_pad_right", right);
                IniHelpers.SetInt32Ini(ref local_profile, "qol_mouse", "confine_mouse_pad_top", top);
                IniHelpers.SetInt32Ini(ref local_profile, "qol_mouse", "confine_mouse_pad_bottom", bottom);
                IniHelpers.SetStringUTF16(ref local_profile, "qol_foreground_window", "window_title", title);
                IniHelpers.SetStringUTF16(ref local_profile, "qol_foreground_window", "window_class", class_name);
                IniHelpers.SetStringUTF16(ref local_profile, "qol_foreground_window", "window_filename", filename);
            }
            OnChange(sender, e);
        }

        private void bt_leftstick_redirect_Click(object sender, EventArgs e)
        {
            // The order of names matches the argument order of SetValues and GetValues, and the
            // indexes of v.
            string[] names = { "hold_key", "hold_key2", "toggle_key", "toggle_key2", "left_key", "right_key", "up_key", "down_key" };
            uint[] v = new uint[names.Length];
            for (int i = 0; i < names.Length; i++)
                v[i] = IniHelpers.GetUInt32Ini(ref local_profile, "leftstick_redirect", names[i], 0);

            using (DialogLeftStickRedirect dialog = new DialogLeftStickRedirect())
            {
                dialog.MForm = this.MForm;
                // The dialog gets both sets of the left stick's own movement keys, read from
                // left_thumb_stick. They are only read here and never written back.
                Func<string, uint> stick = key => IniHelpers.GetUInt32Ini(ref local_profile, "left_thumb_stick", key, 0);
                dialog.SetUserLeftStickMovementKeys(stick("left_key"), stick("right_key"), stick("up_key"), stick("down_key"),
                    stick("left_key2"), stick("right_key2"), stick("up_key2"), stick("down_key2"));
                dialog.SetValues(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7]);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                dialog.GetValues(ref v[0], ref v[1], ref v[2], ref v[3], ref v[4], ref v[5], ref v[6], ref v[7]);
            }
            // This is reached only when the dialog returned OK, so a cancelled dialog writes
            // nothing.
            for (int i = 0; i < names.Length; i++)
                IniHelpers.SetUInt32Ini(ref local_profile, "leftstick_redirect", names[i], v[i]);
            OnChange(sender, e);
        }
    }
}

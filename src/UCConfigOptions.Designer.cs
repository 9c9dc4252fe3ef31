using System.Windows.Forms;

namespace keys2xinput_gui
{
    partial class UCConfigOptions
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_gui = new System.Windows.Forms.GroupBox();
            this.lb_gui_type = new System.Windows.Forms.Label();
            this.cb_gui_type = new keys2xinput_gui.FlatCombo();
            this.gb_controller = new System.Windows.Forms.GroupBox();
            this.lb_type = new System.Windows.Forms.Label();
            this.cb_type = new keys2xinput_gui.FlatCombo();
            this.gb_priority = new System.Windows.Forms.GroupBox();
            this.lb_process = new System.Windows.Forms.Label();
            this.cb_process = new keys2xinput_gui.FlatCombo();
            this.lb_thread = new System.Windows.Forms.Label();
            this.cb_thread = new keys2xinput_gui.FlatCombo();
            this.gb_fn_workarounds = new System.Windows.Forms.GroupBox();
            this.lb_bus_fix = new System.Windows.Forms.Label();
            this.ts_bus_fix = new keys2xinput_gui.ToggleSwitch();
            this.lb_leftstick_redirect = new System.Windows.Forms.Label();
            this.bt_leftstick_redirect = new gui_controls.RoundButton();
            this.gb_capture = new System.Windows.Forms.GroupBox();
            this.lb_keyboard = new System.Windows.Forms.Label();
            this.ts_keyboard = new keys2xinput_gui.ToggleSwitch();
            this.lb_mouse = new System.Windows.Forms.Label();
            this.ts_mouse = new keys2xinput_gui.ToggleSwitch();
            this.lb_block_keys = new System.Windows.Forms.Label();
            this.ts_block_keys = new keys2xinput_gui.ToggleSwitch();
            this.lb_block_custom = new System.Windows.Forms.Label();
            this.gb_confine_to_window = new System.Windows.Forms.GroupBox();
            this.lb_auto_toggle_gamepad = new System.Windows.Forms.Label();
            this.ts_auto_toggle_gamepad = new keys2xinput_gui.ToggleSwitch();
            this.lb_auto_confine_mouse = new System.Windows.Forms.Label();
            this.ts_auto_confine_mouse = new keys2xinput_gui.ToggleSwitch();
            this.lb_cm_keybind = new System.Windows.Forms.Label();
            this.bt_cm_key = new gui_controls.RoundButton();
            this.bt_cm_unbind = new gui_controls.RoundButton();
            this.bt_confine = new gui_controls.RoundButton();
            this.gb_gui.SuspendLayout();
            this.gb_controller.SuspendLayout();
            this.gb_priority.SuspendLayout();
            this.gb_fn_workarounds.SuspendLayout();
            this.gb_capture.SuspendLayout();
            this.gb_confine_to_window.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_gui
            // 
            this.gb_gui.Controls.Add(this.lb_gui_type);
            this.gb_gui.Controls.Add(this.cb_gui_type);
            this.gb_gui.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gb_gui.Location = new System.Drawing.Point(8, 4);
            this.gb_gui.Name = "gb_gui";
            this.gb_gui.Size = new System.Drawing.Size(300, 52);
            this.gb_gui.TabIndex = 0;
            this.gb_gui.TabStop = false;
            // 
            // lb_gui_type
            // 
            this.lb_gui_type.AutoEllipsis = true;
            this.lb_gui_type.Location = new System.Drawing.Point(10, 23);
            this.lb_gui_type.Name = "lb_gui_type";
            this.lb_gui_type.Size = new System.Drawing.Size(150, 18);
            this.lb_gui_type.TabIndex = 1;
            // 
            // cb_gui_type
            // 
            this.cb_gui_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_gui_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_gui_type.Location = new System.Drawing.Point(165, 20);
            this.cb_gui_type.Name = "cb_gui_type";
            this.cb_gui_type.Size = new System.Drawing.Size(125, 21);
            this.cb_gui_type.TabIndex = 2;
            this.cb_gui_type.SelectedIndexChanged += new System.EventHandler(this.cb_gui_type_SelectedIndexChanged);
            // 
            // gb_controller
            // 
            this.gb_controller.Controls.Add(this.lb_type);
            this.gb_controller.Controls.Add(this.cb_type);
            this.gb_controller.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gb_controller.Location = new System.Drawing.Point(8, 60);
            this.gb_controller.Name = "gb_controller";
            this.gb_controller.Size = new System.Drawing.Size(300, 52);
            this.gb_controller.TabIndex = 3;
            this.gb_controller.TabStop = false;
            // 
            // lb_type
            // 
            this.lb_type.AutoEllipsis = true;
            this.lb_type.Location = new System.Drawing.Point(10, 23);
            this.lb_type.Name = "lb_type";
            this.lb_type.Size = new System.Drawing.Size(150, 18);
            this.lb_type.TabIndex = 4;
            // 
            // cb_type
            // 
            this.cb_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_type.Items.AddRange(new object[] {
            "Xbox 360",
            "DualShock 4"});
            this.cb_type.Location = new System.Drawing.Point(165, 20);
            this.cb_type.Name = "cb_type";
            this.cb_type.Size = new System.Drawing.Size(125, 21);
            this.cb_type.TabIndex = 5;
            this.cb_type.SelectedIndexChanged += new System.EventHandler(this.cb_type_SelectedIndexChanged);
            // 
            // gb_priority
            // 
            this.gb_priority.Controls.Add(this.lb_process);
            this.gb_priority.Controls.Add(this.cb_process);
            this.gb_priority.Controls.Add(this.lb_thread);
            this.gb_priority.Controls.Add(this.cb_thread);
            this.gb_priority.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gb_priority.Location = new System.Drawing.Point(8, 116);
            this.gb_priority.Name = "gb_priority";
            this.gb_priority.Size = new System.Drawing.Size(300, 80);
            this.gb_priority.TabIndex = 6;
            this.gb_priority.TabStop = false;
            // 
            // lb_process
            // 
            this.lb_process.AutoEllipsis = true;
            this.lb_process.Location = new System.Drawing.Point(10, 23);
            this.lb_process.Name = "lb_process";
            this.lb_process.Size = new System.Drawing.Size(150, 18);
            this.lb_process.TabIndex = 7;
            // 
            // cb_process
            // 
            this.cb_process.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_process.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_process.Location = new System.Drawing.Point(165, 20);
            this.cb_process.Name = "cb_process";
            this.cb_process.Size = new System.Drawing.Size(125, 21);
            this.cb_process.TabIndex = 8;
            this.cb_process.SelectedIndexChanged += new System.EventHandler(this.OnRestartChange);
            // 
            // lb_thread
            // 
            this.lb_thread.AutoEllipsis = true;
            this.lb_thread.Location = new System.Drawing.Point(10, 51);
            this.lb_thread.Name = "lb_thread";
            this.lb_thread.Size = new System.Drawing.Size(150, 18);
            this.lb_thread.TabIndex = 9;
            // 
            // cb_thread
            // 
            this.cb_thread.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_thread.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_thread.Location = new System.Drawing.Point(165, 48);
            this.cb_thread.Name = "cb_thread";
            this.cb_thread.Size = new System.Drawing.Size(125, 21);
            this.cb_thread.TabIndex = 10;
            this.cb_thread.SelectedIndexChanged += new System.EventHandler(this.OnRestartChange);
            // 
            // gb_fn_workarounds
            // 
            this.gb_fn_workarounds.Controls.Add(this.lb_bus_fix);
            this.gb_fn_workarounds.Controls.Add(this.ts_bus_fix);
            this.gb_fn_workarounds.Controls.Add(this.lb_leftstick_redirect);
            this.gb_fn_workarounds.Controls.Add(this.bt_leftstick_redirect);
            this.gb_fn_workarounds.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gb_fn_workarounds.Location = new System.Drawing.Point(8, 200);
            this.gb_fn_workarounds.Name = "gb_fn_workarounds";
            this.gb_fn_workarounds.Size = new System.Drawing.Size(300, 80);
            this.gb_fn_workarounds.TabIndex = 11;
            this.gb_fn_workarounds.TabStop = false;
            // 
            // lb_bus_fix
            // 
            this.lb_bus_fix.AutoEllipsis = true;
            this.lb_bus_fix.Location = new System.Drawing.Point(10, 23);
            this.lb_bus_fix.Name = "lb_bus_fix";
            this.lb_bus_fix.Size = new System.Drawing.Size(150, 18);
            this.lb_bus_fix.TabIndex = 12;
            // 
            // ts_bus_fix
            // 
            this.ts_bus_fix.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_bus_fix.Location = new System.Drawing.Point(165, 20);
            this.ts_bus_fix.Name = "ts_bus_fix";
            this.ts_bus_fix.Size = new System.Drawing.Size(52, 21);
            this.ts_bus_fix.TabIndex = 13;
            this.ts_bus_fix.UseVisualStyleBackColor = true;
            this.ts_bus_fix.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // lb_leftstick_redirect
            // 
            this.lb_leftstick_redirect.AutoEllipsis = true;
            this.lb_leftstick_redirect.Location = new System.Drawing.Point(10, 51);
            this.lb_leftstick_redirect.Name = "lb_leftstick_redirect";
            this.lb_leftstick_redirect.Size = new System.Drawing.Size(150, 18);
            this.lb_leftstick_redirect.TabIndex = 14;
            // 
            // bt_leftstick_redirect
            // 
            this.bt_leftstick_redirect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_leftstick_redirect.Location = new System.Drawing.Point(165, 48);
            this.bt_leftstick_redirect.Name = "bt_leftstick_redirect";
            this.bt_leftstick_redirect.Size = new System.Drawing.Size(110, 24);
            this.bt_leftstick_redirect.TabIndex = 15;
            this.bt_leftstick_redirect.Text = "...";
            this.bt_leftstick_redirect.Click += new System.EventHandler(this.bt_leftstick_redirect_Click);
            // 
            // gb_capture
            // 
            this.gb_capture.Controls.Add(this.lb_keyboard);
            this.gb_capture.Controls.Add(this.ts_keyboard);
            this.gb_capture.Controls.Add(this.lb_mouse);
            this.gb_capture.Controls.Add(this.ts_mouse);
            this.gb_capture.Controls.Add(this.lb_block_keys);
            this.gb_capture.Controls.Add(this.ts_block_keys);
            this.gb_capture.Controls.Add(this.lb_block_custom);
            this.gb_capture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gb_capture.Location = new System.Drawing.Point(320, 4);
            this.gb_capture.Name = "gb_capture";
            this.gb_capture.Size = new System.Drawing.Size(312, 108);
            this.gb_capture.TabIndex = 16;
            this.gb_capture.TabStop = false;
            // 
            // lb_keyboard
            // 
            this.lb_keyboard.AutoEllipsis = true;
            this.lb_keyboard.Location = new System.Drawing.Point(10, 23);
            this.lb_keyboard.Name = "lb_keyboard";
            this.lb_keyboard.Size = new System.Drawing.Size(150, 18);
            this.lb_keyboard.TabIndex = 17;
            // 
            // ts_keyboard
            // 
            this.ts_keyboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_keyboard.Location = new System.Drawing.Point(165, 20);
            this.ts_keyboard.Name = "ts_keyboard";
            this.ts_keyboard.Size = new System.Drawing.Size(52, 21);
            this.ts_keyboard.TabIndex = 18;
            this.ts_keyboard.UseVisualStyleBackColor = true;
            this.ts_keyboard.CheckedChanged += new System.EventHandler(this.OnRestartChange);
            // 
            // lb_mouse
            // 
            this.lb_mouse.AutoEllipsis = true;
            this.lb_mouse.Location = new System.Drawing.Point(10, 51);
            this.lb_mouse.Name = "lb_mouse";
            this.lb_mouse.Size = new System.Drawing.Size(150, 18);
            this.lb_mouse.TabIndex = 19;
            // 
            // ts_mouse
            // 
            this.ts_mouse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_mouse.Location = new System.Drawing.Point(165, 48);
            this.ts_mouse.Name = "ts_mouse";
            this.ts_mouse.Size = new System.Drawing.Size(52, 21);
            this.ts_mouse.TabIndex = 20;
            this.ts_mouse.UseVisualStyleBackColor = true;
            this.ts_mouse.CheckedChanged += new System.EventHandler(this.OnRestartChange);
            // 
            // lb_block_keys
            // 
            this.lb_block_keys.AutoEllipsis = true;
            this.lb_block_keys.Location = new System.Drawing.Point(10, 79);
            this.lb_block_keys.Name = "lb_block_keys";
            this.lb_block_keys.Size = new System.Drawing.Size(150, 18);
            this.lb_block_keys.TabIndex = 21;
            // 
            // ts_block_keys
            // 
            this.ts_block_keys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_block_keys.Location = new System.Drawing.Point(165, 76);
            this.ts_block_keys.Name = "ts_block_keys";
            this.ts_block_keys.Size = new System.Drawing.Size(52, 21);
            this.ts_block_keys.TabIndex = 22;
            this.ts_block_keys.UseVisualStyleBackColor = true;
            this.ts_block_keys.CheckedChanged += new System.EventHandler(this.ts_block_keys_CheckedChanged);
            // 
            // lb_block_custom
            // 
            this.lb_block_custom.AutoSize = true;
            this.lb_block_custom.Location = new System.Drawing.Point(200, 78);
            this.lb_block_custom.Name = "lb_block_custom";
            this.lb_block_custom.TabIndex = 23;
            // 
            // gb_confine_to_window
            // 
            this.gb_confine_to_window.Controls.Add(this.lb_auto_toggle_gamepad);
            this.gb_confine_to_window.Controls.Add(this.ts_auto_toggle_gamepad);
            this.gb_confine_to_window.Controls.Add(this.lb_auto_confine_mouse);
            this.gb_confine_to_window.Controls.Add(this.ts_auto_confine_mouse);
            this.gb_confine_to_window.Controls.Add(this.lb_cm_keybind);
            this.gb_confine_to_window.Controls.Add(this.bt_cm_key);
            this.gb_confine_to_window.Controls.Add(this.bt_cm_unbind);
            this.gb_confine_to_window.Controls.Add(this.bt_confine);
            this.gb_confine_to_window.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gb_confine_to_window.Location = new System.Drawing.Point(320, 116);
            this.gb_confine_to_window.Name = "gb_confine_to_window";
            this.gb_confine_to_window.Size = new System.Drawing.Size(312, 164);
            this.gb_confine_to_window.TabIndex = 24;
            this.gb_confine_to_window.TabStop = false;
            // 
            // lb_auto_toggle_gamepad
            // 
            this.lb_auto_toggle_gamepad.AutoEllipsis = true;
            this.lb_auto_toggle_gamepad.Location = new System.Drawing.Point(10, 23);
            this.lb_auto_toggle_gamepad.Name = "lb_auto_toggle_gamepad";
            this.lb_auto_toggle_gamepad.Size = new System.Drawing.Size(150, 18);
            this.lb_auto_toggle_gamepad.TabIndex = 25;
            // 
            // ts_auto_toggle_gamepad
            // 
            this.ts_auto_toggle_gamepad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_auto_toggle_gamepad.Location = new System.Drawing.Point(165, 20);
            this.ts_auto_toggle_gamepad.Name = "ts_auto_toggle_gamepad";
            this.ts_auto_toggle_gamepad.Size = new System.Drawing.Size(52, 21);
            this.ts_auto_toggle_gamepad.TabIndex = 26;
            this.ts_auto_toggle_gamepad.UseVisualStyleBackColor = true;
            this.ts_auto_toggle_gamepad.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // lb_auto_confine_mouse
            // 
            this.lb_auto_confine_mouse.AutoEllipsis = true;
            this.lb_auto_confine_mouse.Location = new System.Drawing.Point(10, 51);
            this.lb_auto_confine_mouse.Name = "lb_auto_confine_mouse";
            this.lb_auto_confine_mouse.Size = new System.Drawing.Size(150, 18);
            this.lb_auto_confine_mouse.TabIndex = 27;
            // 
            // ts_auto_confine_mouse
            // 
            this.ts_auto_confine_mouse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_auto_confine_mouse.Location = new System.Drawing.Point(165, 48);
            this.ts_auto_confine_mouse.Name = "ts_auto_confine_mouse";
            this.ts_auto_confine_mouse.Size = new System.Drawing.Size(52, 21);
            this.ts_auto_confine_mouse.TabIndex = 28;
            this.ts_auto_confine_mouse.UseVisualStyleBackColor = true;
            this.ts_auto_confine_mouse.CheckedChanged += new System.EventHandler(this.OnChange);
            // 
            // lb_cm_keybind
            // 
            this.lb_cm_keybind.AutoEllipsis = true;
            this.lb_cm_keybind.Location = new System.Drawing.Point(10, 83);
            this.lb_cm_keybind.Name = "lb_cm_keybind";
            this.lb_cm_keybind.Size = new System.Drawing.Size(150, 18);
            this.lb_cm_keybind.TabIndex = 29;
            // 
            // bt_cm_key
            // 
            this.bt_cm_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_cm_key.Location = new System.Drawing.Point(165, 80);
            this.bt_cm_key.Name = "bt_cm_key";
            this.bt_cm_key.Size = new System.Drawing.Size(110, 24);
            this.bt_cm_key.TabIndex = 30;
            this.bt_cm_key.Text = "...";
            this.bt_cm_key.Click += new System.EventHandler(this.bt_cm_key_Click);
            // 
            // bt_cm_unbind
            // 
            this.bt_cm_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_cm_unbind.Location = new System.Drawing.Point(279, 80);
            this.bt_cm_unbind.Name = "bt_cm_unbind";
            this.bt_cm_unbind.Size = new System.Drawing.Size(28, 24);
            this.bt_cm_unbind.TabIndex = 31;
            this.bt_cm_unbind.Text = "...";
            this.bt_cm_unbind.Click += new System.EventHandler(this.bt_cm_unbind_Click);
            // 
            // bt_confine
            // 
            this.bt_confine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_confine.Location = new System.Drawing.Point(165, 118);
            this.bt_confine.Name = "bt_confine";
            this.bt_confine.Size = new System.Drawing.Size(110, 24);
            this.bt_confine.TabIndex = 32;
            this.bt_confine.Text = "...";
            this.bt_confine.Click += new System.EventHandler(this.bt_confine_Click);
            // 
            // UCConfigOptions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gb_gui);
            this.Controls.Add(this.gb_controller);
            this.Controls.Add(this.gb_priority);
            this.Controls.Add(this.gb_fn_workarounds);
            this.Controls.Add(this.gb_capture);
            this.Controls.Add(this.gb_confine_to_window);
            this.Name = "UCConfigOptions";
            this.Load += new System.EventHandler(this.UCConfigOptions_Load);
            this.Controls.SetChildIndex(this.gb_confine_to_window, 0);
            this.Controls.SetChildIndex(this.gb_capture, 0);
            this.Controls.SetChildIndex(this.gb_fn_workarounds, 0);
            this.Controls.SetChildIndex(this.gb_priority, 0);
            this.Controls.SetChildIndex(this.gb_controller, 0);
            this.Controls.SetChildIndex(this.gb_gui, 0);
            this.Controls.SetChildIndex(this.bt_undo, 0);
            this.Controls.SetChildIndex(this.bt_apply, 0);
            this.gb_gui.ResumeLayout(false);
            this.gb_controller.ResumeLayout(false);
            this.gb_priority.ResumeLayout(false);
            this.gb_fn_workarounds.ResumeLayout(false);
            this.gb_capture.ResumeLayout(false);
            this.gb_confine_to_window.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox gb_gui;
        private Label lb_gui_type;
        private FlatCombo cb_gui_type;
        private GroupBox gb_controller;
        private Label lb_type;
        private FlatCombo cb_type;
        private GroupBox gb_priority;
        private Label lb_process;
        private FlatCombo cb_process;
        private Label lb_thread;
        private FlatCombo cb_thread;
        private GroupBox gb_fn_workarounds;
        private Label lb_bus_fix;
        private ToggleSwitch ts_bus_fix;
        private Label lb_leftstick_redirect;
        private gui_controls.RoundButton bt_leftstick_redirect;
        private GroupBox gb_capture;
        private Label lb_keyboard;
        private ToggleSwitch ts_keyboard;
        private Label lb_mouse;
        private ToggleSwitch ts_mouse;
        private Label lb_block_keys;
        private ToggleSwitch ts_block_keys;
        private Label lb_block_custom;
        private GroupBox gb_confine_to_window;
        private Label lb_auto_toggle_gamepad;
        private ToggleSwitch ts_auto_toggle_gamepad;
        private Label lb_auto_confine_mouse;
        private ToggleSwitch ts_auto_confine_mouse;
        private Label lb_cm_keybind;
        private gui_controls.RoundButton bt_cm_key;
        private gui_controls.RoundButton bt_cm_unbind;
        private gui_controls.RoundButton bt_confine;
    }
}

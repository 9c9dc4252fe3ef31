namespace keys2xinput_gui
{
    partial class UCConfigButtons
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
            this.bt_left_trigger = new gui_controls.RoundButton();
            this.bt_right_trigger = new gui_controls.RoundButton();
            this.lb_left_trigger = new System.Windows.Forms.Label();
            this.lb_right_trigger = new System.Windows.Forms.Label();
            this.ts_show_x360_desc = new keys2xinput_gui.ToggleSwitch();
            this.lb_show_x360 = new System.Windows.Forms.Label();
            this.bt_left_trigger_unbind = new gui_controls.RoundButton();
            this.bt_right_trigger_unbind = new gui_controls.RoundButton();
            this.lb_show_x360_desc = new System.Windows.Forms.Label();
            this.bt_left2_trigger = new gui_controls.RoundButton();
            this.bt_right2_trigger = new gui_controls.RoundButton();
            this.pn_buttons = new System.Windows.Forms.Panel();
            this.lb_enable_buttons = new System.Windows.Forms.Label();
            this.ts_enabled = new keys2xinput_gui.ToggleSwitch();
            this.pn_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_apply
            // 
            this.bt_apply.FlatAppearance.BorderSize = 0;
            // 
            // bt_undo
            // 
            this.bt_undo.FlatAppearance.BorderSize = 0;
            // 
            // bt_left_trigger
            // 
            this.bt_left_trigger.BackColor = System.Drawing.Color.Transparent;
            this.bt_left_trigger.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_left_trigger.FlatAppearance.BorderSize = 0;
            this.bt_left_trigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_left_trigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_left_trigger.Location = new System.Drawing.Point(78, 10);
            this.bt_left_trigger.Name = "bt_left_trigger";
            this.bt_left_trigger.Size = new System.Drawing.Size(98, 30);
            this.bt_left_trigger.TabIndex = 44;
            this.bt_left_trigger.Text = "...";
            this.bt_left_trigger.UseVisualStyleBackColor = false;
            this.bt_left_trigger.Click += new System.EventHandler(this.bt_trigger_Click);
            // 
            // bt_right_trigger
            // 
            this.bt_right_trigger.BackColor = System.Drawing.Color.Transparent;
            this.bt_right_trigger.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_right_trigger.FlatAppearance.BorderSize = 0;
            this.bt_right_trigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_right_trigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_right_trigger.Location = new System.Drawing.Point(400, 10);
            this.bt_right_trigger.Name = "bt_right_trigger";
            this.bt_right_trigger.Size = new System.Drawing.Size(98, 30);
            this.bt_right_trigger.TabIndex = 51;
            this.bt_right_trigger.Text = "...";
            this.bt_right_trigger.UseVisualStyleBackColor = false;
            this.bt_right_trigger.Click += new System.EventHandler(this.bt_trigger_Click);
            // 
            // lb_left_trigger
            // 
            this.lb_left_trigger.ForeColor = System.Drawing.Color.Black;
            this.lb_left_trigger.Location = new System.Drawing.Point(0, 11);
            this.lb_left_trigger.Name = "lb_left_trigger";
            this.lb_left_trigger.Size = new System.Drawing.Size(79, 30);
            this.lb_left_trigger.TabIndex = 52;
            this.lb_left_trigger.Text = "LT";
            this.lb_left_trigger.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_right_trigger
            // 
            this.lb_right_trigger.ForeColor = System.Drawing.Color.Black;
            this.lb_right_trigger.Location = new System.Drawing.Point(321, 11);
            this.lb_right_trigger.Name = "lb_right_trigger";
            this.lb_right_trigger.Size = new System.Drawing.Size(79, 30);
            this.lb_right_trigger.TabIndex = 53;
            this.lb_right_trigger.Text = "RT";
            this.lb_right_trigger.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ts_show_x360_desc
            // 
            this.ts_show_x360_desc.BackColor = System.Drawing.Color.Transparent;
            this.ts_show_x360_desc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_show_x360_desc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ts_show_x360_desc.Location = new System.Drawing.Point(269, 267);
            this.ts_show_x360_desc.Name = "ts_show_x360_desc";
            this.ts_show_x360_desc.Size = new System.Drawing.Size(52, 21);
            this.ts_show_x360_desc.TabIndex = 54;
            this.ts_show_x360_desc.Text = "toggleSwitch4";
            this.ts_show_x360_desc.UseVisualStyleBackColor = false;
            this.ts_show_x360_desc.Visible = false;
            this.ts_show_x360_desc.CheckedChanged += new System.EventHandler(this.ts_show_desc_CheckedChanged);
            // 
            // lb_show_x360
            // 
            this.lb_show_x360.AutoSize = true;
            this.lb_show_x360.ForeColor = System.Drawing.Color.Black;
            this.lb_show_x360.Location = new System.Drawing.Point(318, 271);
            this.lb_show_x360.Name = "lb_show_x360";
            this.lb_show_x360.Size = new System.Drawing.Size(100, 13);
            this.lb_show_x360.TabIndex = 55;
            this.lb_show_x360.Text = "x360    Descriptions";
            this.lb_show_x360.Visible = false;
            // 
            // bt_left_trigger_unbind
            // 
            this.bt_left_trigger_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_left_trigger_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_left_trigger_unbind.FlatAppearance.BorderSize = 0;
            this.bt_left_trigger_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_left_trigger_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_left_trigger_unbind.Location = new System.Drawing.Point(274, 10);
            this.bt_left_trigger_unbind.Name = "bt_left_trigger_unbind";
            this.bt_left_trigger_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_left_trigger_unbind.TabIndex = 56;
            this.bt_left_trigger_unbind.Text = "X";
            this.bt_left_trigger_unbind.UseVisualStyleBackColor = false;
            this.bt_left_trigger_unbind.Click += new System.EventHandler(this.bt_key_unbind_Click);
            // 
            // bt_right_trigger_unbind
            // 
            this.bt_right_trigger_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_right_trigger_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_right_trigger_unbind.FlatAppearance.BorderSize = 0;
            this.bt_right_trigger_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_right_trigger_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_right_trigger_unbind.Location = new System.Drawing.Point(596, 10);
            this.bt_right_trigger_unbind.Name = "bt_right_trigger_unbind";
            this.bt_right_trigger_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_right_trigger_unbind.TabIndex = 57;
            this.bt_right_trigger_unbind.Text = "X";
            this.bt_right_trigger_unbind.UseVisualStyleBackColor = false;
            this.bt_right_trigger_unbind.Click += new System.EventHandler(this.bt_key_unbind_Click);
            // 
            // lb_show_x360_desc
            // 
            this.lb_show_x360_desc.AutoSize = true;
            this.lb_show_x360_desc.ForeColor = System.Drawing.Color.Black;
            this.lb_show_x360_desc.Location = new System.Drawing.Point(243, 271);
            this.lb_show_x360_desc.Name = "lb_show_x360_desc";
            this.lb_show_x360_desc.Size = new System.Drawing.Size(28, 13);
            this.lb_show_x360_desc.TabIndex = 58;
            this.lb_show_x360_desc.Text = "DS4";
            this.lb_show_x360_desc.Visible = false;
            // 
            // bt_left2_trigger
            // 
            this.bt_left2_trigger.BackColor = System.Drawing.Color.Transparent;
            this.bt_left2_trigger.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_left2_trigger.FlatAppearance.BorderSize = 0;
            this.bt_left2_trigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_left2_trigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_left2_trigger.Location = new System.Drawing.Point(176, 10);
            this.bt_left2_trigger.Name = "bt_left2_trigger";
            this.bt_left2_trigger.Size = new System.Drawing.Size(98, 30);
            this.bt_left2_trigger.TabIndex = 59;
            this.bt_left2_trigger.Text = "...";
            this.bt_left2_trigger.UseVisualStyleBackColor = false;
            this.bt_left2_trigger.Click += new System.EventHandler(this.bt_trigger_Click);
            // 
            // bt_right2_trigger
            // 
            this.bt_right2_trigger.BackColor = System.Drawing.Color.Transparent;
            this.bt_right2_trigger.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_right2_trigger.FlatAppearance.BorderSize = 0;
            this.bt_right2_trigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_right2_trigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_right2_trigger.Location = new System.Drawing.Point(498, 10);
            this.bt_right2_trigger.Name = "bt_right2_trigger";
            this.bt_right2_trigger.Size = new System.Drawing.Size(98, 30);
            this.bt_right2_trigger.TabIndex = 60;
            this.bt_right2_trigger.Text = "...";
            this.bt_right2_trigger.UseVisualStyleBackColor = false;
            this.bt_right2_trigger.Click += new System.EventHandler(this.bt_trigger_Click);
            // 
            // pn_buttons
            // 
            this.pn_buttons.Controls.Add(this.bt_left_trigger_unbind);
            this.pn_buttons.Controls.Add(this.lb_show_x360_desc);
            this.pn_buttons.Controls.Add(this.bt_right2_trigger);
            this.pn_buttons.Controls.Add(this.lb_show_x360);
            this.pn_buttons.Controls.Add(this.bt_left_trigger);
            this.pn_buttons.Controls.Add(this.ts_show_x360_desc);
            this.pn_buttons.Controls.Add(this.bt_left2_trigger);
            this.pn_buttons.Controls.Add(this.bt_right_trigger);
            this.pn_buttons.Controls.Add(this.lb_left_trigger);
            this.pn_buttons.Controls.Add(this.bt_right_trigger_unbind);
            this.pn_buttons.Controls.Add(this.lb_right_trigger);
            this.pn_buttons.Location = new System.Drawing.Point(0, 8);
            this.pn_buttons.Name = "pn_buttons";
            this.pn_buttons.Size = new System.Drawing.Size(640, 291);
            this.pn_buttons.TabIndex = 61;
            // 
            // lb_enable_buttons
            // 
            this.lb_enable_buttons.ForeColor = System.Drawing.Color.Black;
            this.lb_enable_buttons.Location = new System.Drawing.Point(0, 300);
            this.lb_enable_buttons.Name = "lb_enable_buttons";
            this.lb_enable_buttons.Size = new System.Drawing.Size(108, 40);
            this.lb_enable_buttons.TabIndex = 63;
            this.lb_enable_buttons.Text = "Enable Buttons";
            this.lb_enable_buttons.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ts_enabled
            // 
            this.ts_enabled.BackColor = System.Drawing.Color.Transparent;
            this.ts_enabled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_enabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ts_enabled.Location = new System.Drawing.Point(108, 310);
            this.ts_enabled.Name = "ts_enabled";
            this.ts_enabled.Size = new System.Drawing.Size(52, 21);
            this.ts_enabled.TabIndex = 62;
            this.ts_enabled.Text = "toggleSwitch3";
            this.ts_enabled.UseVisualStyleBackColor = false;
            this.ts_enabled.CheckedChanged += new System.EventHandler(this.ts_enabled_CheckedChanged);
            // 
            // UCConfigButtons
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.ts_enabled);
            this.Controls.Add(this.lb_enable_buttons);
            this.Controls.Add(this.pn_buttons);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "UCConfigButtons";
            this.Load += new System.EventHandler(this.UCConfigButtons_Load);
            this.Controls.SetChildIndex(this.pn_buttons, 0);
            this.Controls.SetChildIndex(this.lb_enable_buttons, 0);
            this.Controls.SetChildIndex(this.ts_enabled, 0);
            this.Controls.SetChildIndex(this.bt_undo, 0);
            this.Controls.SetChildIndex(this.bt_apply, 0);
            this.pn_buttons.ResumeLayout(false);
            this.pn_buttons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private gui_controls.RoundButton bt_left_trigger;
        private gui_controls.RoundButton bt_right_trigger;
        private System.Windows.Forms.Label lb_left_trigger;
        private System.Windows.Forms.Label lb_right_trigger;
        private ToggleSwitch ts_show_x360_desc;
        private System.Windows.Forms.Label lb_show_x360;
        private gui_controls.RoundButton bt_left_trigger_unbind;
        private gui_controls.RoundButton bt_right_trigger_unbind;
        private System.Windows.Forms.Label lb_show_x360_desc;
        private gui_controls.RoundButton bt_left2_trigger;
        private gui_controls.RoundButton bt_right2_trigger;
        private System.Windows.Forms.Panel pn_buttons;
        private System.Windows.Forms.Label lb_enable_buttons;
        private ToggleSwitch ts_enabled;
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    partial class UCConfigDpad
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.cb_socd = new System.Windows.Forms.ComboBox();
            this.lb_enable = new System.Windows.Forms.Label();
            this.ts_enabled = new keys2xinput_gui.ToggleSwitch();
            this.lb_socd = new System.Windows.Forms.Label();
            this.lb_info_socd = new System.Windows.Forms.Label();
            this.pn_binds = new System.Windows.Forms.Panel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.lb_down = new System.Windows.Forms.Label();
            this.lb_up = new System.Windows.Forms.Label();
            this.lb_right = new System.Windows.Forms.Label();
            this.lb_left = new System.Windows.Forms.Label();
            this.bt_edit_left2_key = new gui_controls.RoundButton();
            this.bt_edit_right2_key = new gui_controls.RoundButton();
            this.bt_edit_down2_key = new gui_controls.RoundButton();
            this.bt_edit_up2_key = new gui_controls.RoundButton();
            this.bt_down_unbind = new gui_controls.RoundButton();
            this.bt_up_unbind = new gui_controls.RoundButton();
            this.bt_right_unbind = new gui_controls.RoundButton();
            this.bt_left_unbind = new gui_controls.RoundButton();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.bt_edit_down_key = new gui_controls.RoundButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.bt_edit_up_key = new gui_controls.RoundButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.bt_edit_right_key = new gui_controls.RoundButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bt_edit_left_key = new gui_controls.RoundButton();
            this.pn_binds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            // cb_socd
            // 
            this.cb_socd.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cb_socd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_socd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_socd.FormattingEnabled = true;
            this.cb_socd.Location = new System.Drawing.Point(445, 237);
            this.cb_socd.Name = "cb_socd";
            this.cb_socd.Size = new System.Drawing.Size(101, 21);
            this.cb_socd.TabIndex = 52;
            this.cb_socd.SelectedIndexChanged += new System.EventHandler(this.cb_socd_SelectedIndexChanged);
            // 
            // lb_enable
            // 
            this.lb_enable.Location = new System.Drawing.Point(0, 300);
            this.lb_enable.Name = "lb_enable";
            this.lb_enable.Size = new System.Drawing.Size(108, 40);
            this.lb_enable.TabIndex = 56;
            this.lb_enable.Text = "Enable Dpad";
            this.lb_enable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ts_enabled
            // 
            this.ts_enabled.BackColor = System.Drawing.Color.Transparent;
            this.ts_enabled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_enabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ts_enabled.Location = new System.Drawing.Point(108, 310);
            this.ts_enabled.Name = "ts_enabled";
            this.ts_enabled.Size = new System.Drawing.Size(52, 21);
            this.ts_enabled.TabIndex = 55;
            this.ts_enabled.Text = "toggleSwitch3";
            this.ts_enabled.UseVisualStyleBackColor = false;
            this.ts_enabled.CheckedChanged += new System.EventHandler(this.ts_enabled_CheckedChanged);
            // 
            // lb_socd
            // 
            this.lb_socd.Location = new System.Drawing.Point(377, 238);
            this.lb_socd.Name = "lb_socd";
            this.lb_socd.Size = new System.Drawing.Size(56, 20);
            this.lb_socd.TabIndex = 38;
            this.lb_socd.Text = "SOCD:";
            this.lb_socd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_info_socd
            // 
            this.lb_info_socd.BackColor = System.Drawing.Color.Transparent;
            this.lb_info_socd.Cursor = System.Windows.Forms.Cursors.Help;
            this.lb_info_socd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_info_socd.Image = global::keys2xinput_gui.Properties.Resources.information_icon;
            this.lb_info_socd.Location = new System.Drawing.Point(357, 241);
            this.lb_info_socd.Name = "lb_info_socd";
            this.lb_info_socd.Size = new System.Drawing.Size(14, 14);
            this.lb_info_socd.TabIndex = 41;
            // 
            // pn_binds
            // 
            this.pn_binds.BackColor = System.Drawing.Color.Transparent;
            this.pn_binds.Controls.Add(this.pictureBox5);
            this.pn_binds.Controls.Add(this.lb_down);
            this.pn_binds.Controls.Add(this.lb_up);
            this.pn_binds.Controls.Add(this.lb_right);
            this.pn_binds.Controls.Add(this.lb_left);
            this.pn_binds.Controls.Add(this.bt_edit_left2_key);
            this.pn_binds.Controls.Add(this.bt_edit_right2_key);
            this.pn_binds.Controls.Add(this.bt_edit_down2_key);
            this.pn_binds.Controls.Add(this.bt_edit_up2_key);
            this.pn_binds.Controls.Add(this.lb_socd);
            this.pn_binds.Controls.Add(this.lb_info_socd);
            this.pn_binds.Controls.Add(this.bt_down_unbind);
            this.pn_binds.Controls.Add(this.cb_socd);
            this.pn_binds.Controls.Add(this.bt_up_unbind);
            this.pn_binds.Controls.Add(this.bt_right_unbind);
            this.pn_binds.Controls.Add(this.bt_left_unbind);
            this.pn_binds.Controls.Add(this.pictureBox4);
            this.pn_binds.Controls.Add(this.bt_edit_down_key);
            this.pn_binds.Controls.Add(this.pictureBox3);
            this.pn_binds.Controls.Add(this.bt_edit_up_key);
            this.pn_binds.Controls.Add(this.pictureBox2);
            this.pn_binds.Controls.Add(this.bt_edit_right_key);
            this.pn_binds.Controls.Add(this.pictureBox1);
            this.pn_binds.Controls.Add(this.bt_edit_left_key);
            this.pn_binds.Location = new System.Drawing.Point(8, 3);
            this.pn_binds.Name = "pn_binds";
            this.pn_binds.Size = new System.Drawing.Size(628, 293);
            this.pn_binds.TabIndex = 59;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::keys2xinput_gui.Properties.Resources.dpad2_100x100;
            this.pictureBox5.Location = new System.Drawing.Point(85, 71);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(100, 100);
            this.pictureBox5.TabIndex = 84;
            this.pictureBox5.TabStop = false;
            // 
            // lb_down
            // 
            this.lb_down.ForeColor = System.Drawing.Color.Black;
            this.lb_down.Location = new System.Drawing.Point(303, 125);
            this.lb_down.Name = "lb_down";
            this.lb_down.Size = new System.Drawing.Size(56, 36);
            this.lb_down.TabIndex = 83;
            this.lb_down.Text = "Down";
            this.lb_down.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_up
            // 
            this.lb_up.ForeColor = System.Drawing.Color.Black;
            this.lb_up.Location = new System.Drawing.Point(303, 34);
            this.lb_up.Name = "lb_up";
            this.lb_up.Size = new System.Drawing.Size(56, 36);
            this.lb_up.TabIndex = 82;
            this.lb_up.Text = "Up";
            this.lb_up.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_right
            // 
            this.lb_right.ForeColor = System.Drawing.Color.Black;
            this.lb_right.Location = new System.Drawing.Point(303, 170);
            this.lb_right.Name = "lb_right";
            this.lb_right.Size = new System.Drawing.Size(56, 36);
            this.lb_right.TabIndex = 81;
            this.lb_right.Text = "Right";
            this.lb_right.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_left
            // 
            this.lb_left.ForeColor = System.Drawing.Color.Black;
            this.lb_left.Location = new System.Drawing.Point(303, 79);
            this.lb_left.Name = "lb_left";
            this.lb_left.Size = new System.Drawing.Size(56, 36);
            this.lb_left.TabIndex = 80;
            this.lb_left.Text = "Left";
            this.lb_left.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt_edit_left2_key
            // 
            this.bt_edit_left2_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_left2_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_left2_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_left2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_left2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_left2_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_left2_key.Location = new System.Drawing.Point(459, 81);
            this.bt_edit_left2_key.Name = "bt_edit_left2_key";
            this.bt_edit_left2_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_left2_key.TabIndex = 79;
            this.bt_edit_left2_key.Text = "...";
            this.bt_edit_left2_key.UseVisualStyleBackColor = false;
            this.bt_edit_left2_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // bt_edit_right2_key
            // 
            this.bt_edit_right2_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_right2_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_right2_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_right2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_right2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_right2_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_right2_key.Location = new System.Drawing.Point(459, 172);
            this.bt_edit_right2_key.Name = "bt_edit_right2_key";
            this.bt_edit_right2_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_right2_key.TabIndex = 78;
            this.bt_edit_right2_key.Text = "...";
            this.bt_edit_right2_key.UseVisualStyleBackColor = false;
            this.bt_edit_right2_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // bt_edit_down2_key
            // 
            this.bt_edit_down2_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_down2_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_down2_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_down2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_down2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_down2_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_down2_key.Location = new System.Drawing.Point(459, 127);
            this.bt_edit_down2_key.Name = "bt_edit_down2_key";
            this.bt_edit_down2_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_down2_key.TabIndex = 77;
            this.bt_edit_down2_key.Text = "...";
            this.bt_edit_down2_key.UseVisualStyleBackColor = false;
            this.bt_edit_down2_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // bt_edit_up2_key
            // 
            this.bt_edit_up2_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_up2_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_up2_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_up2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_up2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_up2_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_up2_key.Location = new System.Drawing.Point(459, 36);
            this.bt_edit_up2_key.Name = "bt_edit_up2_key";
            this.bt_edit_up2_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_up2_key.TabIndex = 76;
            this.bt_edit_up2_key.Text = "...";
            this.bt_edit_up2_key.UseVisualStyleBackColor = false;
            this.bt_edit_up2_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // bt_down_unbind
            // 
            this.bt_down_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_down_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_down_unbind.FlatAppearance.BorderSize = 0;
            this.bt_down_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_down_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_down_unbind.Location = new System.Drawing.Point(559, 127);
            this.bt_down_unbind.Name = "bt_down_unbind";
            this.bt_down_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_down_unbind.TabIndex = 75;
            this.bt_down_unbind.Text = "X";
            this.bt_down_unbind.UseVisualStyleBackColor = false;
            this.bt_down_unbind.Click += new System.EventHandler(this.bt_down_unbind_Click);
            // 
            // bt_up_unbind
            // 
            this.bt_up_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_up_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_up_unbind.FlatAppearance.BorderSize = 0;
            this.bt_up_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_up_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_up_unbind.Location = new System.Drawing.Point(559, 36);
            this.bt_up_unbind.Name = "bt_up_unbind";
            this.bt_up_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_up_unbind.TabIndex = 74;
            this.bt_up_unbind.Text = "X";
            this.bt_up_unbind.UseVisualStyleBackColor = false;
            this.bt_up_unbind.Click += new System.EventHandler(this.bt_up_unbind_Click);
            // 
            // bt_right_unbind
            // 
            this.bt_right_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_right_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_right_unbind.FlatAppearance.BorderSize = 0;
            this.bt_right_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_right_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_right_unbind.Location = new System.Drawing.Point(559, 172);
            this.bt_right_unbind.Name = "bt_right_unbind";
            this.bt_right_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_right_unbind.TabIndex = 73;
            this.bt_right_unbind.Text = "X";
            this.bt_right_unbind.UseVisualStyleBackColor = false;
            this.bt_right_unbind.Click += new System.EventHandler(this.bt_right_unbind_Click);
            // 
            // bt_left_unbind
            // 
            this.bt_left_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_left_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_left_unbind.FlatAppearance.BorderSize = 0;
            this.bt_left_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_left_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_left_unbind.Location = new System.Drawing.Point(559, 81);
            this.bt_left_unbind.Name = "bt_left_unbind";
            this.bt_left_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_left_unbind.TabIndex = 72;
            this.bt_left_unbind.Text = "X";
            this.bt_left_unbind.UseVisualStyleBackColor = false;
            this.bt_left_unbind.Click += new System.EventHandler(this.bt_left_unbind_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::keys2xinput_gui.Properties.Resources.down;
            this.pictureBox4.Location = new System.Drawing.Point(282, 133);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.TabIndex = 71;
            this.pictureBox4.TabStop = false;
            // 
            // bt_edit_down_key
            // 
            this.bt_edit_down_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_down_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_down_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_down_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_down_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_down_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_down_key.Location = new System.Drawing.Point(359, 127);
            this.bt_edit_down_key.Name = "bt_edit_down_key";
            this.bt_edit_down_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_down_key.TabIndex = 67;
            this.bt_edit_down_key.Text = "...";
            this.bt_edit_down_key.UseVisualStyleBackColor = false;
            this.bt_edit_down_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::keys2xinput_gui.Properties.Resources.up;
            this.pictureBox3.Location = new System.Drawing.Point(282, 42);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 70;
            this.pictureBox3.TabStop = false;
            // 
            // bt_edit_up_key
            // 
            this.bt_edit_up_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_up_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_up_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_up_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_up_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_up_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_up_key.Location = new System.Drawing.Point(359, 36);
            this.bt_edit_up_key.Name = "bt_edit_up_key";
            this.bt_edit_up_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_up_key.TabIndex = 66;
            this.bt_edit_up_key.Text = "...";
            this.bt_edit_up_key.UseVisualStyleBackColor = false;
            this.bt_edit_up_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::keys2xinput_gui.Properties.Resources.right;
            this.pictureBox2.Location = new System.Drawing.Point(282, 178);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.TabIndex = 69;
            this.pictureBox2.TabStop = false;
            // 
            // bt_edit_right_key
            // 
            this.bt_edit_right_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_right_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_right_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_right_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_right_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_right_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_right_key.Location = new System.Drawing.Point(359, 172);
            this.bt_edit_right_key.Name = "bt_edit_right_key";
            this.bt_edit_right_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_right_key.TabIndex = 65;
            this.bt_edit_right_key.Text = "...";
            this.bt_edit_right_key.UseVisualStyleBackColor = false;
            this.bt_edit_right_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::keys2xinput_gui.Properties.Resources.left;
            this.pictureBox1.Location = new System.Drawing.Point(282, 87);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 68;
            this.pictureBox1.TabStop = false;
            // 
            // bt_edit_left_key
            // 
            this.bt_edit_left_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_left_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_left_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_left_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_left_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_left_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_left_key.Location = new System.Drawing.Point(359, 81);
            this.bt_edit_left_key.Name = "bt_edit_left_key";
            this.bt_edit_left_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_left_key.TabIndex = 64;
            this.bt_edit_left_key.Text = "...";
            this.bt_edit_left_key.UseVisualStyleBackColor = false;
            this.bt_edit_left_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // UCConfigDpad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pn_binds);
            this.Controls.Add(this.lb_enable);
            this.Controls.Add(this.ts_enabled);
            this.Name = "UCConfigDpad";
            this.Load += new System.EventHandler(this.UCConfigDpad_Load);
            this.Controls.SetChildIndex(this.ts_enabled, 0);
            this.Controls.SetChildIndex(this.lb_enable, 0);
            this.Controls.SetChildIndex(this.pn_binds, 0);
            this.Controls.SetChildIndex(this.bt_undo, 0);
            this.Controls.SetChildIndex(this.bt_apply, 0);
            this.pn_binds.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private ComboBox cb_socd;
        private Label lb_enable;
        private ToggleSwitch ts_enabled;
        private Label lb_socd;
        private Label lb_info_socd;
        private Panel pn_binds;
        private gui_controls.RoundButton bt_down_unbind;
        private gui_controls.RoundButton bt_up_unbind;
        private gui_controls.RoundButton bt_right_unbind;
        private gui_controls.RoundButton bt_left_unbind;
        private PictureBox pictureBox4;
        private gui_controls.RoundButton bt_edit_down_key;
        private PictureBox pictureBox3;
        private gui_controls.RoundButton bt_edit_up_key;
        private PictureBox pictureBox2;
        private gui_controls.RoundButton bt_edit_right_key;
        private PictureBox pictureBox1;
        private gui_controls.RoundButton bt_edit_left_key;
        private gui_controls.RoundButton bt_edit_left2_key;
        private gui_controls.RoundButton bt_edit_right2_key;
        private gui_controls.RoundButton bt_edit_down2_key;
        private gui_controls.RoundButton bt_edit_up2_key;
        private Label lb_down;
        private Label lb_up;
        private Label lb_right;
        private Label lb_left;
        private PictureBox pictureBox5;
    }
}

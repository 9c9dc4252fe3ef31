using gui_controls;
using System;
using System.Drawing;

namespace keys2xinput_gui
{
    partial class DialogLeftStickRedirect
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.bt_cancel = new gui_controls.RoundButton();
            this.bt_ok = new gui_controls.RoundButton();
            this.lb_down = new System.Windows.Forms.Label();
            this.lb_up = new System.Windows.Forms.Label();
            this.lb_right = new System.Windows.Forms.Label();
            this.lb_left = new System.Windows.Forms.Label();
            this.bt_edit_down_key = new gui_controls.RoundButton();
            this.bt_edit_up_key = new gui_controls.RoundButton();
            this.bt_edit_right_key = new gui_controls.RoundButton();
            this.bt_edit_left_key = new gui_controls.RoundButton();
            this.bt_down_unbind = new gui_controls.RoundButton();
            this.bt_up_unbind = new gui_controls.RoundButton();
            this.bt_right_unbind = new gui_controls.RoundButton();
            this.bt_left_unbind = new gui_controls.RoundButton();
            this.lb_description = new System.Windows.Forms.Label();
            this.bt_hold_key = new gui_controls.RoundButton();
            this.bt_hold_key2 = new gui_controls.RoundButton();
            this.bt_hold_key_unbind = new gui_controls.RoundButton();
            this.bt_toggle_key_unbind = new gui_controls.RoundButton();
            this.bt_toggle_key2 = new gui_controls.RoundButton();
            this.bt_toggle_key = new gui_controls.RoundButton();
            this.lb_hold_keys = new System.Windows.Forms.Label();
            this.lb_toggle_keys = new System.Windows.Forms.Label();
            this.pn_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_container
            // 
            this.pn_container.Controls.Add(this.lb_toggle_keys);
            this.pn_container.Controls.Add(this.lb_hold_keys);
            this.pn_container.Controls.Add(this.bt_toggle_key_unbind);
            this.pn_container.Controls.Add(this.bt_toggle_key2);
            this.pn_container.Controls.Add(this.bt_toggle_key);
            this.pn_container.Controls.Add(this.bt_hold_key_unbind);
            this.pn_container.Controls.Add(this.bt_hold_key2);
            this.pn_container.Controls.Add(this.bt_hold_key);
            this.pn_container.Controls.Add(this.lb_description);
            this.pn_container.Controls.Add(this.bt_down_unbind);
            this.pn_container.Controls.Add(this.bt_up_unbind);
            this.pn_container.Controls.Add(this.bt_right_unbind);
            this.pn_container.Controls.Add(this.bt_left_unbind);
            this.pn_container.Controls.Add(this.lb_down);
            this.pn_container.Controls.Add(this.lb_up);
            this.pn_container.Controls.Add(this.lb_right);
            this.pn_container.Controls.Add(this.lb_left);
            this.pn_container.Controls.Add(this.bt_edit_down_key);
            this.pn_container.Controls.Add(this.bt_edit_up_key);
            this.pn_container.Controls.Add(this.bt_edit_right_key);
            this.pn_container.Controls.Add(this.bt_edit_left_key);
            this.pn_container.Controls.Add(this.bt_cancel);
            this.pn_container.Controls.Add(this.bt_ok);
            this.pn_container.Size = new System.Drawing.Size(491, 232);
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = System.Drawing.Color.Transparent;
            this.bt_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_cancel.FlatAppearance.BorderSize = 0;
            this.bt_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_cancel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.bt_cancel.Location = new System.Drawing.Point(310, 195);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(82, 25);
            this.bt_cancel.TabIndex = 83;
            this.bt_cancel.Text = "Cancel";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.BackColor = System.Drawing.Color.Transparent;
            this.bt_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_ok.FlatAppearance.BorderSize = 0;
            this.bt_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ok.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.bt_ok.Location = new System.Drawing.Point(398, 195);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(82, 25);
            this.bt_ok.TabIndex = 82;
            this.bt_ok.Text = "Ok";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // lb_down
            // 
            this.lb_down.ForeColor = System.Drawing.Color.Black;
            this.lb_down.Location = new System.Drawing.Point(250, 98);
            this.lb_down.Name = "lb_down";
            this.lb_down.Size = new System.Drawing.Size(67, 36);
            this.lb_down.TabIndex = 91;
            this.lb_down.Text = "Down";
            this.lb_down.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_up
            // 
            this.lb_up.ForeColor = System.Drawing.Color.Black;
            this.lb_up.Location = new System.Drawing.Point(250, 7);
            this.lb_up.Name = "lb_up";
            this.lb_up.Size = new System.Drawing.Size(67, 36);
            this.lb_up.TabIndex = 90;
            this.lb_up.Text = "Up";
            this.lb_up.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_right
            // 
            this.lb_right.ForeColor = System.Drawing.Color.Black;
            this.lb_right.Location = new System.Drawing.Point(250, 143);
            this.lb_right.Name = "lb_right";
            this.lb_right.Size = new System.Drawing.Size(67, 36);
            this.lb_right.TabIndex = 89;
            this.lb_right.Text = "Right";
            this.lb_right.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_left
            // 
            this.lb_left.ForeColor = System.Drawing.Color.Black;
            this.lb_left.Location = new System.Drawing.Point(250, 52);
            this.lb_left.Name = "lb_left";
            this.lb_left.Size = new System.Drawing.Size(67, 36);
            this.lb_left.TabIndex = 88;
            this.lb_left.Text = "Left";
            this.lb_left.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt_edit_down_key
            // 
            this.bt_edit_down_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_down_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_down_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_down_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_down_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_down_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_down_key.Location = new System.Drawing.Point(317, 100);
            this.bt_edit_down_key.Name = "bt_edit_down_key";
            this.bt_edit_down_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_down_key.TabIndex = 87;
            this.bt_edit_down_key.Text = "...";
            this.bt_edit_down_key.UseVisualStyleBackColor = false;
            this.bt_edit_down_key.Click += new System.EventHandler(this.bt_key_Click);
            // 
            // bt_edit_up_key
            // 
            this.bt_edit_up_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_up_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_up_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_up_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_up_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_up_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_up_key.Location = new System.Drawing.Point(317, 9);
            this.bt_edit_up_key.Name = "bt_edit_up_key";
            this.bt_edit_up_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_up_key.TabIndex = 86;
            this.bt_edit_up_key.Text = "...";
            this.bt_edit_up_key.UseVisualStyleBackColor = false;
            this.bt_edit_up_key.Click += new System.EventHandler(this.bt_key_Click);
            // 
            // bt_edit_right_key
            // 
            this.bt_edit_right_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_right_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_right_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_right_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_right_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_right_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_right_key.Location = new System.Drawing.Point(317, 145);
            this.bt_edit_right_key.Name = "bt_edit_right_key";
            this.bt_edit_right_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_right_key.TabIndex = 85;
            this.bt_edit_right_key.Text = "...";
            this.bt_edit_right_key.UseVisualStyleBackColor = false;
            this.bt_edit_right_key.Click += new System.EventHandler(this.bt_key_Click);
            // 
            // bt_edit_left_key
            // 
            this.bt_edit_left_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_left_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_left_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_left_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_left_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_left_key.ForeColor = System.Drawing.Color.White;
            this.bt_edit_left_key.Location = new System.Drawing.Point(317, 54);
            this.bt_edit_left_key.Name = "bt_edit_left_key";
            this.bt_edit_left_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_left_key.TabIndex = 84;
            this.bt_edit_left_key.Text = "...";
            this.bt_edit_left_key.UseVisualStyleBackColor = false;
            this.bt_edit_left_key.Click += new System.EventHandler(this.bt_key_Click);
            // 
            // bt_down_unbind
            // 
            this.bt_down_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_down_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_down_unbind.FlatAppearance.BorderSize = 0;
            this.bt_down_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_down_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_down_unbind.Location = new System.Drawing.Point(421, 100);
            this.bt_down_unbind.Name = "bt_down_unbind";
            this.bt_down_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_down_unbind.TabIndex = 95;
            this.bt_down_unbind.Text = "X";
            this.bt_down_unbind.UseVisualStyleBackColor = false;
            this.bt_down_unbind.Click += new System.EventHandler(this.bt_movement_unbind_Click);
            // 
            // bt_up_unbind
            // 
            this.bt_up_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_up_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_up_unbind.FlatAppearance.BorderSize = 0;
            this.bt_up_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_up_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_up_unbind.Location = new System.Drawing.Point(421, 9);
            this.bt_up_unbind.Name = "bt_up_unbind";
            this.bt_up_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_up_unbind.TabIndex = 94;
            this.bt_up_unbind.Text = "X";
            this.bt_up_unbind.UseVisualStyleBackColor = false;
            this.bt_up_unbind.Click += new System.EventHandler(this.bt_movement_unbind_Click);
            // 
            // bt_right_unbind
            // 
            this.bt_right_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_right_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_right_unbind.FlatAppearance.BorderSize = 0;
            this.bt_right_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_right_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_right_unbind.Location = new System.Drawing.Point(421, 145);
            this.bt_right_unbind.Name = "bt_right_unbind";
            this.bt_right_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_right_unbind.TabIndex = 93;
            this.bt_right_unbind.Text = "X";
            this.bt_right_unbind.UseVisualStyleBackColor = false;
            this.bt_right_unbind.Click += new System.EventHandler(this.bt_movement_unbind_Click);
            // 
            // bt_left_unbind
            // 
            this.bt_left_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_left_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_left_unbind.FlatAppearance.BorderSize = 0;
            this.bt_left_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_left_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_left_unbind.Location = new System.Drawing.Point(421, 54);
            this.bt_left_unbind.Name = "bt_left_unbind";
            this.bt_left_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_left_unbind.TabIndex = 92;
            this.bt_left_unbind.Text = "X";
            this.bt_left_unbind.UseVisualStyleBackColor = false;
            this.bt_left_unbind.Click += new System.EventHandler(this.bt_movement_unbind_Click);
            // 
            // lb_description
            // 
            this.lb_description.Location = new System.Drawing.Point(12, 9);
            this.lb_description.Name = "lb_description";
            this.lb_description.Size = new System.Drawing.Size(223, 174);
            this.lb_description.TabIndex = 96;
            this.lb_description.Text = "label1";
            this.lb_description.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt_hold_key
            // 
            this.bt_hold_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_hold_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_hold_key.FlatAppearance.BorderSize = 0;
            this.bt_hold_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_hold_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_hold_key.ForeColor = System.Drawing.Color.White;
            this.bt_hold_key.Location = new System.Drawing.Point(241, 54);
            this.bt_hold_key.Name = "bt_hold_key";
            this.bt_hold_key.Size = new System.Drawing.Size(98, 30);
            this.bt_hold_key.TabIndex = 97;
            this.bt_hold_key.Text = "...";
            this.bt_hold_key.UseVisualStyleBackColor = false;
            this.bt_hold_key.Click += new System.EventHandler(this.bt_key_Click);
            // 
            // bt_hold_key2
            // 
            this.bt_hold_key2.BackColor = System.Drawing.Color.Transparent;
            this.bt_hold_key2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_hold_key2.FlatAppearance.BorderSize = 0;
            this.bt_hold_key2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_hold_key2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_hold_key2.ForeColor = System.Drawing.Color.White;
            this.bt_hold_key2.Location = new System.Drawing.Point(345, 54);
            this.bt_hold_key2.Name = "bt_hold_key2";
            this.bt_hold_key2.Size = new System.Drawing.Size(98, 30);
            this.bt_hold_key2.TabIndex = 98;
            this.bt_hold_key2.Text = "...";
            this.bt_hold_key2.UseVisualStyleBackColor = false;
            this.bt_hold_key2.Click += new System.EventHandler(this.bt_key_Click);
            // 
            // bt_hold_key_unbind
            // 
            this.bt_hold_key_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_hold_key_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_hold_key_unbind.FlatAppearance.BorderSize = 0;
            this.bt_hold_key_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_hold_key_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_hold_key_unbind.Location = new System.Drawing.Point(449, 54);
            this.bt_hold_key_unbind.Name = "bt_hold_key_unbind";
            this.bt_hold_key_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_hold_key_unbind.TabIndex = 99;
            this.bt_hold_key_unbind.Text = "X";
            this.bt_hold_key_unbind.UseVisualStyleBackColor = false;
            this.bt_hold_key_unbind.Click += new System.EventHandler(this.bt_hold_key_unbind_Click);
            // 
            // bt_toggle_key_unbind
            // 
            this.bt_toggle_key_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_toggle_key_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_toggle_key_unbind.FlatAppearance.BorderSize = 0;
            this.bt_toggle_key_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_toggle_key_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_toggle_key_unbind.Location = new System.Drawing.Point(449, 122);
            this.bt_toggle_key_unbind.Name = "bt_toggle_key_unbind";
            this.bt_toggle_key_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_toggle_key_unbind.TabIndex = 102;
            this.bt_toggle_key_unbind.Text = "X";
            this.bt_toggle_key_unbind.UseVisualStyleBackColor = false;
            this.bt_toggle_key_unbind.Click += new System.EventHandler(this.bt_toggle_key_unbind_Click);
            // 
            // bt_toggle_key2
            // 
            this.bt_toggle_key2.BackColor = System.Drawing.Color.Transparent;
            this.bt_toggle_key2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_toggle_key2.FlatAppearance.BorderSize = 0;
            this.bt_toggle_key2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_toggle_key2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_toggle_key2.ForeColor = System.Drawing.Color.White;
            this.bt_toggle_key2.Location = new System.Drawing.Point(345, 122);
            this.bt_toggle_key2.Name = "bt_toggle_key2";
            this.bt_toggle_key2.Size = new System.Drawing.Size(98, 30);
            this.bt_toggle_key2.TabIndex = 101;
            this.bt_toggle_key2.Text = "...";
            this.bt_toggle_key2.UseVisualStyleBackColor = false;
            this.bt_toggle_key2.Click += new System.EventHandler(this.bt_key_Click);
            // 
            // bt_toggle_key
            // 
            this.bt_toggle_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_toggle_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_toggle_key.FlatAppearance.BorderSize = 0;
            this.bt_toggle_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_toggle_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_toggle_key.ForeColor = System.Drawing.Color.White;
            this.bt_toggle_key.Location = new System.Drawing.Point(241, 122);
            this.bt_toggle_key.Name = "bt_toggle_key";
            this.bt_toggle_key.Size = new System.Drawing.Size(98, 30);
            this.bt_toggle_key.TabIndex = 100;
            this.bt_toggle_key.Text = "...";
            this.bt_toggle_key.UseVisualStyleBackColor = false;
            this.bt_toggle_key.Click += new System.EventHandler(this.bt_key_Click);
            // 
            // lb_hold_keys
            // 
            this.lb_hold_keys.Location = new System.Drawing.Point(241, 28);
            this.lb_hold_keys.Name = "lb_hold_keys";
            this.lb_hold_keys.Size = new System.Drawing.Size(151, 23);
            this.lb_hold_keys.TabIndex = 103;
            this.lb_hold_keys.Text = "Hold Keys";
            this.lb_hold_keys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_toggle_keys
            // 
            this.lb_toggle_keys.Location = new System.Drawing.Point(241, 96);
            this.lb_toggle_keys.Name = "lb_toggle_keys";
            this.lb_toggle_keys.Size = new System.Drawing.Size(151, 23);
            this.lb_toggle_keys.TabIndex = 104;
            this.lb_toggle_keys.Text = "Toggle Keys";
            this.lb_toggle_keys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DialogLeftStickRedirect
            // 
            this.ClientSize = new System.Drawing.Size(491, 262);
            this.Name = "DialogLeftStickRedirect";
            this.pn_container.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        private gui_controls.RoundButton bt_cancel;
        private gui_controls.RoundButton bt_ok;
        private System.Windows.Forms.Label lb_down;
        private System.Windows.Forms.Label lb_up;
        private System.Windows.Forms.Label lb_right;
        private System.Windows.Forms.Label lb_left;
        private gui_controls.RoundButton bt_edit_down_key;
        private gui_controls.RoundButton bt_edit_up_key;
        private gui_controls.RoundButton bt_edit_right_key;
        private gui_controls.RoundButton bt_edit_left_key;

        private System.ComponentModel.IContainer components = null;
        private RoundButton bt_down_unbind;
        private RoundButton bt_up_unbind;
        private RoundButton bt_right_unbind;
        private RoundButton bt_left_unbind;


        private System.Windows.Forms.Label lb_description;


        private RoundButton bt_hold_key_unbind;
        private RoundButton bt_hold_key2;
        private RoundButton bt_hold_key;
        private RoundButton bt_toggle_key_unbind;
        private RoundButton bt_toggle_key2;
        private RoundButton bt_toggle_key;
        private System.Windows.Forms.Label lb_toggle_keys;
        private System.Windows.Forms.Label lb_hold_keys;
    }
}

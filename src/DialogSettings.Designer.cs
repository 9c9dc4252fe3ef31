namespace keys2xinput_gui
{
    partial class DialogSettings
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_admin = new System.Windows.Forms.Label();
            this.ts_admin = new keys2xinput_gui.ToggleSwitch();
            this.lb_sound = new System.Windows.Forms.Label();
            this.ts_sound = new keys2xinput_gui.ToggleSwitch();
            this.lb_hotkey = new System.Windows.Forms.Label();
            this.bt_hotkey = new gui_controls.RoundButton();
            this.lb_updates = new System.Windows.Forms.Label();
            this.ts_updates = new keys2xinput_gui.ToggleSwitch();
            this.bt_check = new gui_controls.RoundButton();
            this.lb_news_updates = new System.Windows.Forms.Label();
            this.ts_news_updates = new keys2xinput_gui.ToggleSwitch();
            this.lb_language = new System.Windows.Forms.Label();
            this.cb_language = new keys2xinput_gui.FlatCombo();
            this.pn_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_container
            // 
            this.pn_container.Controls.Add(this.lb_admin);
            this.pn_container.Controls.Add(this.ts_admin);
            this.pn_container.Controls.Add(this.lb_sound);
            this.pn_container.Controls.Add(this.ts_sound);
            this.pn_container.Controls.Add(this.lb_hotkey);
            this.pn_container.Controls.Add(this.bt_hotkey);
            this.pn_container.Controls.Add(this.lb_updates);
            this.pn_container.Controls.Add(this.ts_updates);
            this.pn_container.Controls.Add(this.bt_check);
            this.pn_container.Controls.Add(this.lb_news_updates);
            this.pn_container.Controls.Add(this.ts_news_updates);
            this.pn_container.Controls.Add(this.lb_language);
            this.pn_container.Controls.Add(this.cb_language);
            this.pn_container.Size = new System.Drawing.Size(380, 202);
            // 
            // lb_admin
            // 
            this.lb_admin.AutoEllipsis = true;
            this.lb_admin.Location = new System.Drawing.Point(16, 15);
            this.lb_admin.Name = "lb_admin";
            this.lb_admin.Size = new System.Drawing.Size(170, 18);
            this.lb_admin.TabIndex = 0;
            // 
            // ts_admin
            // 
            this.ts_admin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_admin.Location = new System.Drawing.Point(190, 12);
            this.ts_admin.Name = "ts_admin";
            this.ts_admin.Size = new System.Drawing.Size(52, 21);
            this.ts_admin.TabIndex = 1;
            this.ts_admin.UseVisualStyleBackColor = true;
            this.ts_admin.CheckedChanged += new System.EventHandler(this.ts_admin_CheckedChanged);
            // 
            // lb_sound
            // 
            this.lb_sound.AutoEllipsis = true;
            this.lb_sound.Location = new System.Drawing.Point(16, 45);
            this.lb_sound.Name = "lb_sound";
            this.lb_sound.Size = new System.Drawing.Size(170, 18);
            this.lb_sound.TabIndex = 2;
            // 
            // ts_sound
            // 
            this.ts_sound.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_sound.Location = new System.Drawing.Point(190, 42);
            this.ts_sound.Name = "ts_sound";
            this.ts_sound.Size = new System.Drawing.Size(52, 21);
            this.ts_sound.TabIndex = 3;
            this.ts_sound.UseVisualStyleBackColor = true;
            this.ts_sound.CheckedChanged += new System.EventHandler(this.ts_sound_CheckedChanged);
            // 
            // lb_hotkey
            // 
            this.lb_hotkey.AutoEllipsis = true;
            this.lb_hotkey.Location = new System.Drawing.Point(16, 75);
            this.lb_hotkey.Name = "lb_hotkey";
            this.lb_hotkey.Size = new System.Drawing.Size(170, 18);
            this.lb_hotkey.TabIndex = 4;
            // 
            // bt_hotkey
            // 
            this.bt_hotkey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_hotkey.Location = new System.Drawing.Point(190, 72);
            this.bt_hotkey.Name = "bt_hotkey";
            this.bt_hotkey.Size = new System.Drawing.Size(150, 24);
            this.bt_hotkey.TabIndex = 5;
            this.bt_hotkey.Click += new System.EventHandler(this.bt_hotkey_Click);
            // 
            // lb_updates
            // 
            this.lb_updates.AutoEllipsis = true;
            this.lb_updates.Location = new System.Drawing.Point(16, 107);
            this.lb_updates.Name = "lb_updates";
            this.lb_updates.Size = new System.Drawing.Size(170, 18);
            this.lb_updates.TabIndex = 6;
            // 
            // ts_updates
            // 
            this.ts_updates.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_updates.Location = new System.Drawing.Point(190, 104);
            this.ts_updates.Name = "ts_updates";
            this.ts_updates.Size = new System.Drawing.Size(52, 21);
            this.ts_updates.TabIndex = 7;
            this.ts_updates.UseVisualStyleBackColor = true;
            this.ts_updates.CheckedChanged += new System.EventHandler(this.ts_updates_CheckedChanged);
            // 
            // bt_check
            // 
            this.bt_check.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_check.Location = new System.Drawing.Point(250, 102);
            this.bt_check.Name = "bt_check";
            this.bt_check.Size = new System.Drawing.Size(110, 24);
            this.bt_check.TabIndex = 8;
            this.bt_check.Click += new System.EventHandler(this.bt_check_Click);
            // 
            // lb_news_updates
            // 
            this.lb_news_updates.AutoEllipsis = true;
            this.lb_news_updates.Location = new System.Drawing.Point(16, 137);
            this.lb_news_updates.Name = "lb_news_updates";
            this.lb_news_updates.Size = new System.Drawing.Size(170, 18);
            this.lb_news_updates.TabIndex = 9;
            // 
            // ts_news_updates
            // 
            this.ts_news_updates.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_news_updates.Location = new System.Drawing.Point(190, 134);
            this.ts_news_updates.Name = "ts_news_updates";
            this.ts_news_updates.Size = new System.Drawing.Size(52, 21);
            this.ts_news_updates.TabIndex = 10;
            this.ts_news_updates.UseVisualStyleBackColor = true;
            this.ts_news_updates.CheckedChanged += new System.EventHandler(this.ts_news_updates_CheckedChanged);
            // 
            // lb_language
            // 
            this.lb_language.AutoEllipsis = true;
            this.lb_language.Location = new System.Drawing.Point(16, 167);
            this.lb_language.Name = "lb_language";
            this.lb_language.Size = new System.Drawing.Size(170, 18);
            this.lb_language.TabIndex = 11;
            // 
            // cb_language
            // 
            this.cb_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_language.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_language.Location = new System.Drawing.Point(190, 164);
            this.cb_language.Name = "cb_language";
            this.cb_language.Size = new System.Drawing.Size(80, 21);
            this.cb_language.TabIndex = 12;
            this.cb_language.SelectedIndexChanged += new System.EventHandler(this.cb_language_SelectedIndexChanged);
            // 
            // DialogSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(380, 232);
            this.Name = "DialogSettings";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.DialogSettings_Load);
            this.pn_container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lb_admin;
        private keys2xinput_gui.ToggleSwitch ts_admin;
        private System.Windows.Forms.Label lb_sound;
        private keys2xinput_gui.ToggleSwitch ts_sound;
        private System.Windows.Forms.Label lb_hotkey;
        private gui_controls.RoundButton bt_hotkey;
        private System.Windows.Forms.Label lb_updates;
        private keys2xinput_gui.ToggleSwitch ts_updates;
        private gui_controls.RoundButton bt_check;
        private System.Windows.Forms.Label lb_news_updates;
        private keys2xinput_gui.ToggleSwitch ts_news_updates;
        private System.Windows.Forms.Label lb_language;
        private keys2xinput_gui.FlatCombo cb_language;
    }
}

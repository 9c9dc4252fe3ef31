namespace keys2xinput_gui
{
    partial class UCConfigStick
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
            this.components = new System.ComponentModel.Container();
            this.lb_enable_mod = new System.Windows.Forms.Label();
            this.gb_binds = new System.Windows.Forms.GroupBox();
            this.bt_mod_unbind = new gui_controls.RoundButton();
            this.bt_edit_mod2_key = new gui_controls.RoundButton();
            this.lb_info_modifier_toggle = new System.Windows.Forms.Label();
            this.lb_modifier_toggle = new System.Windows.Forms.Label();
            this.ts_modifier_toggle = new ToggleSwitch();
            this.bt_down_unbind = new gui_controls.RoundButton();
            this.bt_up_unbind = new gui_controls.RoundButton();
            this.bt_right_unbind = new gui_controls.RoundButton();
            this.bt_left_unbind = new gui_controls.RoundButton();
            this.bt_edit_down2_key = new gui_controls.RoundButton();
            this.bt_edit_up2_key = new gui_controls.RoundButton();
            this.bt_edit_right2_key = new gui_controls.RoundButton();
            this.bt_edit_left2_key = new gui_controls.RoundButton();
            this.lb_socd = new System.Windows.Forms.Label();
            this.lb_info_socd = new System.Windows.Forms.Label();
            this.ts_socd = new ToggleSwitch();
            this.lb_socd_neutral = new System.Windows.Forms.Label();
            this.lb_down = new System.Windows.Forms.Label();
            this.lb_up = new System.Windows.Forms.Label();
            this.lb_socd_sip = new System.Windows.Forms.Label();
            this.lb_right = new System.Windows.Forms.Label();
            this.lb_left = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lb_info_modifier = new System.Windows.Forms.Label();
            this.bt_edit_down_key = new gui_controls.RoundButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.bt_edit_up_key = new gui_controls.RoundButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.bt_edit_right_key = new gui_controls.RoundButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ts_enable_modifier = new ToggleSwitch();
            this.bt_edit_left_key = new gui_controls.RoundButton();
            this.bt_edit_mod_key = new gui_controls.RoundButton();
            this.lb_download = new System.Windows.Forms.Label();
            this.pb_download = new System.Windows.Forms.PictureBox();
            this.pn_angles = new System.Windows.Forms.Panel();
            this.ts_enabled = new ToggleSwitch();
            this.lb_enable_stick = new System.Windows.Forms.Label();
            this.pn_thumbstick = new System.Windows.Forms.Panel();
            this.lb_speed_perc = new System.Windows.Forms.Label();
            this.tb_speed = new System.Windows.Forms.TextBox();
            this.lb_diagdown_perc = new System.Windows.Forms.Label();
            this.tb_diag_down = new System.Windows.Forms.TextBox();
            this.lb_strafes_perc = new System.Windows.Forms.Label();
            this.tb_strafes = new System.Windows.Forms.TextBox();
            this.lb_diagup_perc = new System.Windows.Forms.Label();
            this.tb_diag_up = new System.Windows.Forms.TextBox();
            this.lb_info_speed = new System.Windows.Forms.Label();
            this.sl_diag_up = new ColorSlider.ColorSlider();
            this.sl_strafes = new ColorSlider.ColorSlider();
            this.sl_diag_down = new ColorSlider.ColorSlider();
            this.lb_txt_strafes = new System.Windows.Forms.Label();
            this.lb_info_strafes = new System.Windows.Forms.Label();
            this.lb_info_diagdown = new System.Windows.Forms.Label();
            this.lb_info_diagup = new System.Windows.Forms.Label();
            this.lb_txt_diagup = new System.Windows.Forms.Label();
            this.lb_txt_diagdown = new System.Windows.Forms.Label();
            this.sl_speed = new ColorSlider.ColorSlider();
            this.lb_txt_speed = new System.Windows.Forms.Label();
            this.lb_fortnite_config = new System.Windows.Forms.Label();
            this.bt_reset_angles_default = new gui_controls.RoundButton();
            this.bt_binds = new gui_controls.RoundButton();
            this.ts_circle = new ToggleSwitch();
            this.lb_gate_circle = new System.Windows.Forms.Label();
            this.lb_gate_square = new System.Windows.Forms.Label();
            this.lb_gate = new System.Windows.Forms.Label();
            this.lb_info_gate_type = new System.Windows.Forms.Label();
            this.timer_binds_animation = new System.Windows.Forms.Timer(this.components);
            this.timer_modifier_animation = new System.Windows.Forms.Timer(this.components);
            this.timer_download_pro_settings_animation = new System.Windows.Forms.Timer(this.components);
            this.rd_default = new RadioTab();
            this.rd_modifier = new RadioTab();
            this.timer_first_install = new System.Windows.Forms.Timer(this.components);
            this.gb_binds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_download)).BeginInit();
            this.pn_thumbstick.SuspendLayout();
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
            // lb_enable_mod
            // 
            this.lb_enable_mod.ForeColor = System.Drawing.Color.Black;
            this.lb_enable_mod.Location = new System.Drawing.Point(22, 196);
            this.lb_enable_mod.Name = "lb_enable_mod";
            this.lb_enable_mod.Size = new System.Drawing.Size(130, 32);
            this.lb_enable_mod.TabIndex = 20;
            this.lb_enable_mod.Text = "Direction Modifier";
            this.lb_enable_mod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gb_binds
            // 
            this.gb_binds.Controls.Add(this.bt_mod_unbind);
            this.gb_binds.Controls.Add(this.bt_edit_mod2_key);
            this.gb_binds.Controls.Add(this.lb_info_modifier_toggle);
            this.gb_binds.Controls.Add(this.lb_modifier_toggle);
            this.gb_binds.Controls.Add(this.ts_modifier_toggle);
            this.gb_binds.Controls.Add(this.bt_down_unbind);
            this.gb_binds.Controls.Add(this.bt_up_unbind);
            this.gb_binds.Controls.Add(this.bt_right_unbind);
            this.gb_binds.Controls.Add(this.bt_left_unbind);
            this.gb_binds.Controls.Add(this.bt_edit_down2_key);
            this.gb_binds.Controls.Add(this.bt_edit_up2_key);
            this.gb_binds.Controls.Add(this.bt_edit_right2_key);
            this.gb_binds.Controls.Add(this.bt_edit_left2_key);
            this.gb_binds.Controls.Add(this.lb_socd);
            this.gb_binds.Controls.Add(this.lb_info_socd);
            this.gb_binds.Controls.Add(this.ts_socd);
            this.gb_binds.Controls.Add(this.lb_socd_neutral);
            this.gb_binds.Controls.Add(this.lb_down);
            this.gb_binds.Controls.Add(this.lb_up);
            this.gb_binds.Controls.Add(this.lb_socd_sip);
            this.gb_binds.Controls.Add(this.lb_right);
            this.gb_binds.Controls.Add(this.lb_left);
            this.gb_binds.Controls.Add(this.pictureBox4);
            this.gb_binds.Controls.Add(this.lb_info_modifier);
            this.gb_binds.Controls.Add(this.bt_edit_down_key);
            this.gb_binds.Controls.Add(this.pictureBox3);
            this.gb_binds.Controls.Add(this.bt_edit_up_key);
            this.gb_binds.Controls.Add(this.pictureBox2);
            this.gb_binds.Controls.Add(this.bt_edit_right_key);
            this.gb_binds.Controls.Add(this.pictureBox1);
            this.gb_binds.Controls.Add(this.lb_enable_mod);
            this.gb_binds.Controls.Add(this.ts_enable_modifier);
            this.gb_binds.Controls.Add(this.bt_edit_left_key);
            this.gb_binds.Controls.Add(this.bt_edit_mod_key);
            this.gb_binds.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.gb_binds.Location = new System.Drawing.Point(317, 19);
            this.gb_binds.Name = "gb_binds";
            this.gb_binds.Size = new System.Drawing.Size(311, 290);
            this.gb_binds.TabIndex = 21;
            this.gb_binds.TabStop = false;
            this.gb_binds.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_Paint);
            // 
            // bt_mod_unbind
            // 
            this.bt_mod_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_mod_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_mod_unbind.FlatAppearance.BorderSize = 0;
            this.bt_mod_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_mod_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_mod_unbind.Location = new System.Drawing.Point(278, 228);
            this.bt_mod_unbind.Name = "bt_mod_unbind";
            this.bt_mod_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_mod_unbind.TabIndex = 65;
            this.bt_mod_unbind.Text = "X";
            this.bt_mod_unbind.UseVisualStyleBackColor = false;
            this.bt_mod_unbind.Click += new System.EventHandler(this.bt_mod_unbind_Click);
            // 
            // bt_edit_mod2_key
            // 
            this.bt_edit_mod2_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_mod2_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_mod2_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_mod2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_mod2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_mod2_key.Location = new System.Drawing.Point(179, 228);
            this.bt_edit_mod2_key.Name = "bt_edit_mod2_key";
            this.bt_edit_mod2_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_mod2_key.TabIndex = 64;
            this.bt_edit_mod2_key.Text = "...";
            this.bt_edit_mod2_key.UseVisualStyleBackColor = false;
            this.bt_edit_mod2_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // lb_info_modifier_toggle
            // 
            this.lb_info_modifier_toggle.BackColor = System.Drawing.Color.Transparent;
            this.lb_info_modifier_toggle.Cursor = System.Windows.Forms.Cursors.Help;
            this.lb_info_modifier_toggle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_info_modifier_toggle.Image = global::keys2xinput_gui.Properties.Resources.information_icon;
            this.lb_info_modifier_toggle.Location = new System.Drawing.Point(7, 266);
            this.lb_info_modifier_toggle.Name = "lb_info_modifier_toggle";
            this.lb_info_modifier_toggle.Size = new System.Drawing.Size(14, 14);
            this.lb_info_modifier_toggle.TabIndex = 63;
            // 
            // lb_modifier_toggle
            // 
            this.lb_modifier_toggle.ForeColor = System.Drawing.Color.Black;
            this.lb_modifier_toggle.Location = new System.Drawing.Point(22, 257);
            this.lb_modifier_toggle.Name = "lb_modifier_toggle";
            this.lb_modifier_toggle.Size = new System.Drawing.Size(130, 32);
            this.lb_modifier_toggle.TabIndex = 62;
            this.lb_modifier_toggle.Text = "Use toggle mode";
            this.lb_modifier_toggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ts_modifier_toggle
            // 
            this.ts_modifier_toggle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ts_modifier_toggle.BackColor = System.Drawing.Color.Transparent;
            this.ts_modifier_toggle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_modifier_toggle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ts_modifier_toggle.Location = new System.Drawing.Point(154, 264);
            this.ts_modifier_toggle.Name = "ts_modifier_toggle";
            this.ts_modifier_toggle.Size = new System.Drawing.Size(52, 21);
            this.ts_modifier_toggle.TabIndex = 61;
            this.ts_modifier_toggle.Text = "toggleSwitch1";
            this.ts_modifier_toggle.UseVisualStyleBackColor = false;
            this.ts_modifier_toggle.CheckedChanged += new System.EventHandler(this.ts_modifier_toggle_CheckedChanged);
            // 
            // bt_down_unbind
            // 
            this.bt_down_unbind.BackColor = System.Drawing.Color.Transparent;
            this.bt_down_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_down_unbind.FlatAppearance.BorderSize = 0;
            this.bt_down_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_down_unbind.ForeColor = System.Drawing.Color.Red;
            this.bt_down_unbind.Location = new System.Drawing.Point(278, 83);
            this.bt_down_unbind.Name = "bt_down_unbind";
            this.bt_down_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_down_unbind.TabIndex = 60;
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
            this.bt_up_unbind.Location = new System.Drawing.Point(278, 10);
            this.bt_up_unbind.Name = "bt_up_unbind";
            this.bt_up_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_up_unbind.TabIndex = 59;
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
            this.bt_right_unbind.Location = new System.Drawing.Point(278, 118);
            this.bt_right_unbind.Name = "bt_right_unbind";
            this.bt_right_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_right_unbind.TabIndex = 58;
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
            this.bt_left_unbind.Location = new System.Drawing.Point(278, 46);
            this.bt_left_unbind.Name = "bt_left_unbind";
            this.bt_left_unbind.Size = new System.Drawing.Size(30, 30);
            this.bt_left_unbind.TabIndex = 57;
            this.bt_left_unbind.Text = "X";
            this.bt_left_unbind.UseVisualStyleBackColor = false;
            this.bt_left_unbind.Click += new System.EventHandler(this.bt_left_unbind_Click);
            // 
            // bt_edit_down2_key
            // 
            this.bt_edit_down2_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_down2_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_down2_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_down2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_down2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_down2_key.Location = new System.Drawing.Point(179, 83);
            this.bt_edit_down2_key.Name = "bt_edit_down2_key";
            this.bt_edit_down2_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_down2_key.TabIndex = 45;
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
            this.bt_edit_up2_key.Location = new System.Drawing.Point(179, 10);
            this.bt_edit_up2_key.Name = "bt_edit_up2_key";
            this.bt_edit_up2_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_up2_key.TabIndex = 44;
            this.bt_edit_up2_key.Text = "...";
            this.bt_edit_up2_key.UseVisualStyleBackColor = false;
            this.bt_edit_up2_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // bt_edit_right2_key
            // 
            this.bt_edit_right2_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_right2_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_right2_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_right2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_right2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_right2_key.Location = new System.Drawing.Point(179, 118);
            this.bt_edit_right2_key.Name = "bt_edit_right2_key";
            this.bt_edit_right2_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_right2_key.TabIndex = 43;
            this.bt_edit_right2_key.Text = "...";
            this.bt_edit_right2_key.UseVisualStyleBackColor = false;
            this.bt_edit_right2_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // bt_edit_left2_key
            // 
            this.bt_edit_left2_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_left2_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_left2_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_left2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_left2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_left2_key.Location = new System.Drawing.Point(179, 46);
            this.bt_edit_left2_key.Name = "bt_edit_left2_key";
            this.bt_edit_left2_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_left2_key.TabIndex = 42;
            this.bt_edit_left2_key.Text = "...";
            this.bt_edit_left2_key.UseVisualStyleBackColor = false;
            this.bt_edit_left2_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // lb_socd
            // 
            this.lb_socd.ForeColor = System.Drawing.Color.Black;
            this.lb_socd.Location = new System.Drawing.Point(22, 159);
            this.lb_socd.Name = "lb_socd";
            this.lb_socd.Size = new System.Drawing.Size(54, 20);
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
            this.lb_info_socd.Location = new System.Drawing.Point(6, 162);
            this.lb_info_socd.Name = "lb_info_socd";
            this.lb_info_socd.Size = new System.Drawing.Size(14, 14);
            this.lb_info_socd.TabIndex = 41;
            // 
            // ts_socd
            // 
            this.ts_socd.BackColor = System.Drawing.Color.Transparent;
            this.ts_socd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_socd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ts_socd.Location = new System.Drawing.Point(154, 159);
            this.ts_socd.Name = "ts_socd";
            this.ts_socd.Size = new System.Drawing.Size(52, 21);
            this.ts_socd.TabIndex = 37;
            this.ts_socd.Text = "toggleSwitch3";
            this.ts_socd.UseVisualStyleBackColor = false;
            this.ts_socd.CheckedChanged += new System.EventHandler(this.ts_socd_CheckedChanged);
            // 
            // lb_socd_neutral
            // 
            this.lb_socd_neutral.ForeColor = System.Drawing.Color.Black;
            this.lb_socd_neutral.Location = new System.Drawing.Point(80, 159);
            this.lb_socd_neutral.Name = "lb_socd_neutral";
            this.lb_socd_neutral.Size = new System.Drawing.Size(72, 20);
            this.lb_socd_neutral.TabIndex = 39;
            this.lb_socd_neutral.Text = "Neutral";
            this.lb_socd_neutral.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_down
            // 
            this.lb_down.ForeColor = System.Drawing.Color.Black;
            this.lb_down.Location = new System.Drawing.Point(20, 82);
            this.lb_down.Name = "lb_down";
            this.lb_down.Size = new System.Drawing.Size(59, 32);
            this.lb_down.TabIndex = 34;
            this.lb_down.Text = "Down";
            this.lb_down.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_up
            // 
            this.lb_up.ForeColor = System.Drawing.Color.Black;
            this.lb_up.Location = new System.Drawing.Point(21, 9);
            this.lb_up.Name = "lb_up";
            this.lb_up.Size = new System.Drawing.Size(59, 32);
            this.lb_up.TabIndex = 33;
            this.lb_up.Text = "Up";
            this.lb_up.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_socd_sip
            // 
            this.lb_socd_sip.ForeColor = System.Drawing.Color.Black;
            this.lb_socd_sip.Location = new System.Drawing.Point(209, 159);
            this.lb_socd_sip.Name = "lb_socd_sip";
            this.lb_socd_sip.Size = new System.Drawing.Size(52, 20);
            this.lb_socd_sip.TabIndex = 40;
            this.lb_socd_sip.Text = "SIP";
            this.lb_socd_sip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_right
            // 
            this.lb_right.ForeColor = System.Drawing.Color.Black;
            this.lb_right.Location = new System.Drawing.Point(21, 117);
            this.lb_right.Name = "lb_right";
            this.lb_right.Size = new System.Drawing.Size(59, 32);
            this.lb_right.TabIndex = 32;
            this.lb_right.Text = "Right";
            this.lb_right.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_left
            // 
            this.lb_left.ForeColor = System.Drawing.Color.Black;
            this.lb_left.Location = new System.Drawing.Point(21, 45);
            this.lb_left.Name = "lb_left";
            this.lb_left.Size = new System.Drawing.Size(59, 32);
            this.lb_left.TabIndex = 31;
            this.lb_left.Text = "Left";
            this.lb_left.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::keys2xinput_gui.Properties.Resources.down;
            this.pictureBox4.Location = new System.Drawing.Point(2, 88);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.TabIndex = 27;
            this.pictureBox4.TabStop = false;
            // 
            // lb_info_modifier
            // 
            this.lb_info_modifier.BackColor = System.Drawing.Color.Transparent;
            this.lb_info_modifier.Cursor = System.Windows.Forms.Cursors.Help;
            this.lb_info_modifier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_info_modifier.Image = global::keys2xinput_gui.Properties.Resources.information_icon;
            this.lb_info_modifier.Location = new System.Drawing.Point(7, 205);
            this.lb_info_modifier.Name = "lb_info_modifier";
            this.lb_info_modifier.Size = new System.Drawing.Size(14, 14);
            this.lb_info_modifier.TabIndex = 23;
            // 
            // bt_edit_down_key
            // 
            this.bt_edit_down_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_down_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_down_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_down_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_down_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_down_key.Location = new System.Drawing.Point(80, 83);
            this.bt_edit_down_key.Name = "bt_edit_down_key";
            this.bt_edit_down_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_down_key.TabIndex = 9;
            this.bt_edit_down_key.Text = "...";
            this.bt_edit_down_key.UseVisualStyleBackColor = false;
            this.bt_edit_down_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::keys2xinput_gui.Properties.Resources.up;
            this.pictureBox3.Location = new System.Drawing.Point(2, 15);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 26;
            this.pictureBox3.TabStop = false;
            // 
            // bt_edit_up_key
            // 
            this.bt_edit_up_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_up_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_up_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_up_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_up_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_up_key.Location = new System.Drawing.Point(80, 10);
            this.bt_edit_up_key.Name = "bt_edit_up_key";
            this.bt_edit_up_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_up_key.TabIndex = 8;
            this.bt_edit_up_key.Text = "...";
            this.bt_edit_up_key.UseVisualStyleBackColor = false;
            this.bt_edit_up_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::keys2xinput_gui.Properties.Resources.right;
            this.pictureBox2.Location = new System.Drawing.Point(2, 123);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.TabIndex = 25;
            this.pictureBox2.TabStop = false;
            // 
            // bt_edit_right_key
            // 
            this.bt_edit_right_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_right_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_right_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_right_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_right_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_right_key.Location = new System.Drawing.Point(80, 118);
            this.bt_edit_right_key.Name = "bt_edit_right_key";
            this.bt_edit_right_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_right_key.TabIndex = 7;
            this.bt_edit_right_key.Text = "...";
            this.bt_edit_right_key.UseVisualStyleBackColor = false;
            this.bt_edit_right_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::keys2xinput_gui.Properties.Resources.left;
            this.pictureBox1.Location = new System.Drawing.Point(2, 51);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // ts_enable_modifier
            // 
            this.ts_enable_modifier.BackColor = System.Drawing.Color.Transparent;
            this.ts_enable_modifier.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_enable_modifier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ts_enable_modifier.Location = new System.Drawing.Point(154, 202);
            this.ts_enable_modifier.Name = "ts_enable_modifier";
            this.ts_enable_modifier.Size = new System.Drawing.Size(52, 21);
            this.ts_enable_modifier.TabIndex = 19;
            this.ts_enable_modifier.Text = "toggleSwitch1";
            this.ts_enable_modifier.UseVisualStyleBackColor = false;
            this.ts_enable_modifier.CheckedChanged += new System.EventHandler(this.ts_enable_modifier_CheckedChanged);
            // 
            // bt_edit_left_key
            // 
            this.bt_edit_left_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_left_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_left_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_left_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_left_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_left_key.Location = new System.Drawing.Point(80, 46);
            this.bt_edit_left_key.Name = "bt_edit_left_key";
            this.bt_edit_left_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_left_key.TabIndex = 6;
            this.bt_edit_left_key.Text = "...";
            this.bt_edit_left_key.UseVisualStyleBackColor = false;
            this.bt_edit_left_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // bt_edit_mod_key
            // 
            this.bt_edit_mod_key.BackColor = System.Drawing.Color.Transparent;
            this.bt_edit_mod_key.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_edit_mod_key.FlatAppearance.BorderSize = 0;
            this.bt_edit_mod_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_edit_mod_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_edit_mod_key.Location = new System.Drawing.Point(80, 228);
            this.bt_edit_mod_key.Name = "bt_edit_mod_key";
            this.bt_edit_mod_key.Size = new System.Drawing.Size(98, 30);
            this.bt_edit_mod_key.TabIndex = 5;
            this.bt_edit_mod_key.Text = "...";
            this.bt_edit_mod_key.UseVisualStyleBackColor = false;
            this.bt_edit_mod_key.Click += new System.EventHandler(this.bt_edit_key_Click);
            // 
            // lb_download
            // 
            this.lb_download.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_download.Location = new System.Drawing.Point(384, 304);
            this.lb_download.Name = "lb_download";
            this.lb_download.Size = new System.Drawing.Size(220, 32);
            this.lb_download.TabIndex = 61;
            this.lb_download.Text = "Download the best Pro settings";
            this.lb_download.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lb_download.MouseClick += new System.Windows.Forms.MouseEventHandler(this.on_download_MouseClick);
            this.lb_download.MouseHover += new System.EventHandler(this.on_download_MouseHover);
            // 
            // pb_download
            // 
            this.pb_download.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_download.Location = new System.Drawing.Point(603, 304);
            this.pb_download.Name = "pb_download";
            this.pb_download.Size = new System.Drawing.Size(32, 32);
            this.pb_download.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_download.TabIndex = 63;
            this.pb_download.TabStop = false;
            this.pb_download.MouseClick += new System.Windows.Forms.MouseEventHandler(this.on_download_MouseClick);
            this.pb_download.MouseHover += new System.EventHandler(this.on_download_MouseHover);
            // 
            // pn_angles
            // 
            this.pn_angles.BackColor = System.Drawing.Color.Transparent;
            this.pn_angles.Location = new System.Drawing.Point(347, 34);
            this.pn_angles.Name = "pn_angles";
            this.pn_angles.Size = new System.Drawing.Size(262, 262);
            this.pn_angles.TabIndex = 23;
            this.pn_angles.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_angles_Paint);
            // 
            // ts_enabled
            // 
            this.ts_enabled.BackColor = System.Drawing.Color.Transparent;
            this.ts_enabled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_enabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ts_enabled.Location = new System.Drawing.Point(108, 310);
            this.ts_enabled.Name = "ts_enabled";
            this.ts_enabled.Size = new System.Drawing.Size(52, 21);
            this.ts_enabled.TabIndex = 42;
            this.ts_enabled.Text = "toggleSwitch3";
            this.ts_enabled.UseVisualStyleBackColor = false;
            this.ts_enabled.CheckedChanged += new System.EventHandler(this.ts_enabled_CheckedChanged);
            // 
            // lb_enable_stick
            // 
            this.lb_enable_stick.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lb_enable_stick.Location = new System.Drawing.Point(0, 300);
            this.lb_enable_stick.Name = "lb_enable_stick";
            this.lb_enable_stick.Size = new System.Drawing.Size(108, 40);
            this.lb_enable_stick.TabIndex = 43;
            this.lb_enable_stick.Text = "Enable Stick";
            this.lb_enable_stick.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pn_thumbstick
            // 
            this.pn_thumbstick.Controls.Add(this.lb_speed_perc);
            this.pn_thumbstick.Controls.Add(this.tb_speed);
            this.pn_thumbstick.Controls.Add(this.lb_diagdown_perc);
            this.pn_thumbstick.Controls.Add(this.tb_diag_down);
            this.pn_thumbstick.Controls.Add(this.lb_strafes_perc);
            this.pn_thumbstick.Controls.Add(this.tb_strafes);
            this.pn_thumbstick.Controls.Add(this.lb_diagup_perc);
            this.pn_thumbstick.Controls.Add(this.tb_diag_up);
            this.pn_thumbstick.Controls.Add(this.lb_info_speed);
            this.pn_thumbstick.Controls.Add(this.sl_diag_up);
            this.pn_thumbstick.Controls.Add(this.sl_strafes);
            this.pn_thumbstick.Controls.Add(this.sl_diag_down);
            this.pn_thumbstick.Controls.Add(this.lb_txt_strafes);
            this.pn_thumbstick.Controls.Add(this.lb_info_strafes);
            this.pn_thumbstick.Controls.Add(this.lb_info_diagdown);
            this.pn_thumbstick.Controls.Add(this.lb_info_diagup);
            this.pn_thumbstick.Controls.Add(this.lb_txt_diagup);
            this.pn_thumbstick.Controls.Add(this.lb_txt_diagdown);
            this.pn_thumbstick.Controls.Add(this.sl_speed);
            this.pn_thumbstick.Controls.Add(this.lb_txt_speed);
            this.pn_thumbstick.Location = new System.Drawing.Point(3, 3);
            this.pn_thumbstick.Name = "pn_thumbstick";
            this.pn_thumbstick.Size = new System.Drawing.Size(308, 292);
            this.pn_thumbstick.TabIndex = 44;
            // 
            // lb_speed_perc
            // 
            this.lb_speed_perc.AutoSize = true;
            this.lb_speed_perc.BackColor = System.Drawing.Color.Transparent;
            this.lb_speed_perc.ForeColor = System.Drawing.Color.Black;
            this.lb_speed_perc.Location = new System.Drawing.Point(291, 244);
            this.lb_speed_perc.Name = "lb_speed_perc";
            this.lb_speed_perc.Size = new System.Drawing.Size(15, 13);
            this.lb_speed_perc.TabIndex = 60;
            this.lb_speed_perc.Text = "%";
            this.lb_speed_perc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_speed
            // 
            this.tb_speed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.tb_speed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_speed.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tb_speed.Location = new System.Drawing.Point(239, 242);
            this.tb_speed.MaxLength = 7;
            this.tb_speed.Name = "tb_speed";
            this.tb_speed.Size = new System.Drawing.Size(52, 20);
            this.tb_speed.TabIndex = 56;
            this.tb_speed.Text = "0.00";
            this.tb_speed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_speed.WordWrap = false;
            this.tb_speed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_speed_KeyDown);
            this.tb_speed.Leave += new System.EventHandler(this.tb_speed_Leave);
            // 
            // lb_diagdown_perc
            // 
            this.lb_diagdown_perc.AutoSize = true;
            this.lb_diagdown_perc.BackColor = System.Drawing.Color.Transparent;
            this.lb_diagdown_perc.ForeColor = System.Drawing.Color.Black;
            this.lb_diagdown_perc.Location = new System.Drawing.Point(291, 148);
            this.lb_diagdown_perc.Name = "lb_diagdown_perc";
            this.lb_diagdown_perc.Size = new System.Drawing.Size(11, 13);
            this.lb_diagdown_perc.TabIndex = 59;
            this.lb_diagdown_perc.Text = "°";
            this.lb_diagdown_perc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_diag_down
            // 
            this.tb_diag_down.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.tb_diag_down.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_diag_down.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tb_diag_down.Location = new System.Drawing.Point(239, 147);
            this.tb_diag_down.MaxLength = 7;
            this.tb_diag_down.Name = "tb_diag_down";
            this.tb_diag_down.Size = new System.Drawing.Size(52, 20);
            this.tb_diag_down.TabIndex = 55;
            this.tb_diag_down.Text = "0.00";
            this.tb_diag_down.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_diag_down.WordWrap = false;
            this.tb_diag_down.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_diag_down_KeyDown);
            this.tb_diag_down.Leave += new System.EventHandler(this.tb_diag_down_Leave);
            // 
            // lb_strafes_perc
            // 
            this.lb_strafes_perc.AutoSize = true;
            this.lb_strafes_perc.BackColor = System.Drawing.Color.Transparent;
            this.lb_strafes_perc.ForeColor = System.Drawing.Color.Black;
            this.lb_strafes_perc.Location = new System.Drawing.Point(291, 77);
            this.lb_strafes_perc.Name = "lb_strafes_perc";
            this.lb_strafes_perc.Size = new System.Drawing.Size(11, 13);
            this.lb_strafes_perc.TabIndex = 58;
            this.lb_strafes_perc.Text = "°";
            this.lb_strafes_perc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_strafes
            // 
            this.tb_strafes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.tb_strafes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_strafes.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tb_strafes.Location = new System.Drawing.Point(239, 76);
            this.tb_strafes.MaxLength = 7;
            this.tb_strafes.Name = "tb_strafes";
            this.tb_strafes.Size = new System.Drawing.Size(52, 20);
            this.tb_strafes.TabIndex = 54;
            this.tb_strafes.Text = "0.00";
            this.tb_strafes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_strafes.WordWrap = false;
            this.tb_strafes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_strafes_KeyDown);
            this.tb_strafes.Leave += new System.EventHandler(this.tb_strafes_Leave);
            // 
            // lb_diagup_perc
            // 
            this.lb_diagup_perc.AutoSize = true;
            this.lb_diagup_perc.BackColor = System.Drawing.Color.Transparent;
            this.lb_diagup_perc.ForeColor = System.Drawing.Color.Black;
            this.lb_diagup_perc.Location = new System.Drawing.Point(291, 10);
            this.lb_diagup_perc.Name = "lb_diagup_perc";
            this.lb_diagup_perc.Size = new System.Drawing.Size(11, 13);
            this.lb_diagup_perc.TabIndex = 51;
            this.lb_diagup_perc.Text = "°";
            this.lb_diagup_perc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_diag_up
            // 
            this.tb_diag_up.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.tb_diag_up.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_diag_up.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.tb_diag_up.Location = new System.Drawing.Point(239, 9);
            this.tb_diag_up.MaxLength = 7;
            this.tb_diag_up.Name = "tb_diag_up";
            this.tb_diag_up.Size = new System.Drawing.Size(52, 20);
            this.tb_diag_up.TabIndex = 53;
            this.tb_diag_up.Text = "0.00";
            this.tb_diag_up.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_diag_up.WordWrap = false;
            this.tb_diag_up.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_diag_up_KeyDown);
            this.tb_diag_up.Leave += new System.EventHandler(this.tb_diag_up_Leave);
            // 
            // lb_info_speed
            // 
            this.lb_info_speed.BackColor = System.Drawing.Color.Transparent;
            this.lb_info_speed.Cursor = System.Windows.Forms.Cursors.Help;
            this.lb_info_speed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_info_speed.Image = global::keys2xinput_gui.Properties.Resources.information_icon;
            this.lb_info_speed.Location = new System.Drawing.Point(8, 246);
            this.lb_info_speed.Name = "lb_info_speed";
            this.lb_info_speed.Size = new System.Drawing.Size(14, 14);
            this.lb_info_speed.TabIndex = 57;
            // 
            // sl_diag_up
            // 
            this.sl_diag_up.BackColor = System.Drawing.Color.Transparent;
            this.sl_diag_up.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.sl_diag_up.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.sl_diag_up.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sl_diag_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sl_diag_up.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.sl_diag_up.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.sl_diag_up.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.sl_diag_up.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.sl_diag_up.ForeColor = System.Drawing.Color.Black;
            this.sl_diag_up.LargeChange = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.sl_diag_up.Location = new System.Drawing.Point(7, 34);
            this.sl_diag_up.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.sl_diag_up.Minimum = new decimal(new int[] {
            4500,
            0,
            0,
            0});
            this.sl_diag_up.MouseWheelBarPartitions = 900;
            this.sl_diag_up.Name = "sl_diag_up";
            this.sl_diag_up.ScaleDivisions = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.sl_diag_up.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sl_diag_up.ShowDivisionsText = false;
            this.sl_diag_up.ShowSmallScale = true;
            this.sl_diag_up.Size = new System.Drawing.Size(290, 22);
            this.sl_diag_up.SmallChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sl_diag_up.TabIndex = 50;
            this.sl_diag_up.ThumbInnerColor = System.Drawing.Color.OrangeRed;
            this.sl_diag_up.ThumbOuterColor = System.Drawing.Color.Black;
            this.sl_diag_up.ThumbPenColor = System.Drawing.Color.Black;
            this.sl_diag_up.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.sl_diag_up.ThumbSize = new System.Drawing.Size(16, 16);
            this.sl_diag_up.TickAdd = 0F;
            this.sl_diag_up.TickColor = System.Drawing.Color.Black;
            this.sl_diag_up.TickDivide = 0F;
            this.sl_diag_up.Value = new decimal(new int[] {
            4500,
            0,
            0,
            0});
            this.sl_diag_up.ValueChanged += new System.EventHandler(this.sl_diag_up_ValueChanged);
            // 
            // sl_strafes
            // 
            this.sl_strafes.BackColor = System.Drawing.Color.Transparent;
            this.sl_strafes.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.sl_strafes.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.sl_strafes.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sl_strafes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sl_strafes.ElapsedInnerColor = System.Drawing.Color.DimGray;
            this.sl_strafes.ElapsedPenColorBottom = System.Drawing.Color.LawnGreen;
            this.sl_strafes.ElapsedPenColorTop = System.Drawing.Color.Maroon;
            this.sl_strafes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.sl_strafes.ForeColor = System.Drawing.Color.Black;
            this.sl_strafes.LargeChange = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.sl_strafes.Location = new System.Drawing.Point(7, 101);
            this.sl_strafes.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.sl_strafes.Minimum = new decimal(new int[] {
            4500,
            0,
            0,
            0});
            this.sl_strafes.MouseWheelBarPartitions = 900;
            this.sl_strafes.Name = "sl_strafes";
            this.sl_strafes.ScaleDivisions = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.sl_strafes.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sl_strafes.ShowDivisionsText = false;
            this.sl_strafes.ShowSmallScale = true;
            this.sl_strafes.Size = new System.Drawing.Size(290, 22);
            this.sl_strafes.SmallChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sl_strafes.TabIndex = 52;
            this.sl_strafes.ThumbInnerColor = System.Drawing.Color.LimeGreen;
            this.sl_strafes.ThumbOuterColor = System.Drawing.Color.Black;
            this.sl_strafes.ThumbPenColor = System.Drawing.Color.Black;
            this.sl_strafes.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.sl_strafes.ThumbSize = new System.Drawing.Size(16, 16);
            this.sl_strafes.TickAdd = 0F;
            this.sl_strafes.TickColor = System.Drawing.Color.Black;
            this.sl_strafes.TickDivide = 0F;
            this.sl_strafes.Value = new decimal(new int[] {
            7500,
            0,
            0,
            0});
            this.sl_strafes.ValueChanged += new System.EventHandler(this.sl_strafes_ValueChanged);
            // 
            // sl_diag_down
            // 
            this.sl_diag_down.BackColor = System.Drawing.Color.Transparent;
            this.sl_diag_down.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.sl_diag_down.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.sl_diag_down.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sl_diag_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sl_diag_down.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.sl_diag_down.ElapsedPenColorBottom = System.Drawing.Color.SeaGreen;
            this.sl_diag_down.ElapsedPenColorTop = System.Drawing.Color.Green;
            this.sl_diag_down.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.sl_diag_down.ForeColor = System.Drawing.Color.Black;
            this.sl_diag_down.LargeChange = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.sl_diag_down.Location = new System.Drawing.Point(7, 172);
            this.sl_diag_down.Maximum = new decimal(new int[] {
            18000,
            0,
            0,
            0});
            this.sl_diag_down.Minimum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.sl_diag_down.MouseWheelBarPartitions = 900;
            this.sl_diag_down.Name = "sl_diag_down";
            this.sl_diag_down.ScaleDivisions = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.sl_diag_down.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sl_diag_down.ShowDivisionsText = false;
            this.sl_diag_down.ShowSmallScale = true;
            this.sl_diag_down.Size = new System.Drawing.Size(290, 22);
            this.sl_diag_down.SmallChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sl_diag_down.TabIndex = 49;
            this.sl_diag_down.ThumbInnerColor = System.Drawing.Color.RoyalBlue;
            this.sl_diag_down.ThumbOuterColor = System.Drawing.Color.DarkSeaGreen;
            this.sl_diag_down.ThumbPenColor = System.Drawing.Color.Black;
            this.sl_diag_down.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.sl_diag_down.ThumbSize = new System.Drawing.Size(16, 16);
            this.sl_diag_down.TickAdd = 0F;
            this.sl_diag_down.TickColor = System.Drawing.Color.Black;
            this.sl_diag_down.TickDivide = 0F;
            this.sl_diag_down.Value = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.sl_diag_down.ValueChanged += new System.EventHandler(this.sl_diag_down_ValueChanged);
            // 
            // lb_txt_strafes
            // 
            this.lb_txt_strafes.BackColor = System.Drawing.Color.Transparent;
            this.lb_txt_strafes.ForeColor = System.Drawing.Color.Black;
            this.lb_txt_strafes.Location = new System.Drawing.Point(28, 76);
            this.lb_txt_strafes.Name = "lb_txt_strafes";
            this.lb_txt_strafes.Size = new System.Drawing.Size(175, 20);
            this.lb_txt_strafes.TabIndex = 41;
            this.lb_txt_strafes.Text = "Strafes (Single key)";
            this.lb_txt_strafes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_info_strafes
            // 
            this.lb_info_strafes.BackColor = System.Drawing.Color.Transparent;
            this.lb_info_strafes.Cursor = System.Windows.Forms.Cursors.Help;
            this.lb_info_strafes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_info_strafes.Image = global::keys2xinput_gui.Properties.Resources.information_icon;
            this.lb_info_strafes.Location = new System.Drawing.Point(8, 79);
            this.lb_info_strafes.Name = "lb_info_strafes";
            this.lb_info_strafes.Size = new System.Drawing.Size(14, 14);
            this.lb_info_strafes.TabIndex = 46;
            // 
            // lb_info_diagdown
            // 
            this.lb_info_diagdown.BackColor = System.Drawing.Color.Transparent;
            this.lb_info_diagdown.Cursor = System.Windows.Forms.Cursors.Help;
            this.lb_info_diagdown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_info_diagdown.Image = global::keys2xinput_gui.Properties.Resources.information_icon;
            this.lb_info_diagdown.Location = new System.Drawing.Point(8, 150);
            this.lb_info_diagdown.Name = "lb_info_diagdown";
            this.lb_info_diagdown.Size = new System.Drawing.Size(14, 14);
            this.lb_info_diagdown.TabIndex = 47;
            // 
            // lb_info_diagup
            // 
            this.lb_info_diagup.BackColor = System.Drawing.Color.Transparent;
            this.lb_info_diagup.Cursor = System.Windows.Forms.Cursors.Help;
            this.lb_info_diagup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_info_diagup.Image = global::keys2xinput_gui.Properties.Resources.information_icon;
            this.lb_info_diagup.Location = new System.Drawing.Point(9, 12);
            this.lb_info_diagup.Name = "lb_info_diagup";
            this.lb_info_diagup.Size = new System.Drawing.Size(14, 14);
            this.lb_info_diagup.TabIndex = 48;
            // 
            // lb_txt_diagup
            // 
            this.lb_txt_diagup.BackColor = System.Drawing.Color.Transparent;
            this.lb_txt_diagup.ForeColor = System.Drawing.Color.Black;
            this.lb_txt_diagup.Location = new System.Drawing.Point(29, 9);
            this.lb_txt_diagup.Name = "lb_txt_diagup";
            this.lb_txt_diagup.Size = new System.Drawing.Size(175, 20);
            this.lb_txt_diagup.TabIndex = 42;
            this.lb_txt_diagup.Text = "Diagonal Up";
            this.lb_txt_diagup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_txt_diagdown
            // 
            this.lb_txt_diagdown.BackColor = System.Drawing.Color.Transparent;
            this.lb_txt_diagdown.ForeColor = System.Drawing.Color.Black;
            this.lb_txt_diagdown.Location = new System.Drawing.Point(28, 147);
            this.lb_txt_diagdown.Name = "lb_txt_diagdown";
            this.lb_txt_diagdown.Size = new System.Drawing.Size(175, 20);
            this.lb_txt_diagdown.TabIndex = 43;
            this.lb_txt_diagdown.Text = "Diagonal Down";
            this.lb_txt_diagdown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sl_speed
            // 
            this.sl_speed.BackColor = System.Drawing.Color.Transparent;
            this.sl_speed.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.sl_speed.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.sl_speed.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sl_speed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sl_speed.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.sl_speed.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
            this.sl_speed.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(140)))), ((int)(((byte)(180)))));
            this.sl_speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.sl_speed.ForeColor = System.Drawing.Color.Black;
            this.sl_speed.LargeChange = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.sl_speed.Location = new System.Drawing.Point(7, 267);
            this.sl_speed.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.sl_speed.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sl_speed.MouseWheelBarPartitions = 2000;
            this.sl_speed.Name = "sl_speed";
            this.sl_speed.ScaleDivisions = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.sl_speed.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sl_speed.ShowDivisionsText = false;
            this.sl_speed.ShowSmallScale = true;
            this.sl_speed.Size = new System.Drawing.Size(290, 22);
            this.sl_speed.SmallChange = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sl_speed.TabIndex = 44;
            this.sl_speed.ThumbInnerColor = System.Drawing.Color.Yellow;
            this.sl_speed.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.sl_speed.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.sl_speed.ThumbSize = new System.Drawing.Size(16, 16);
            this.sl_speed.TickAdd = 0F;
            this.sl_speed.TickColor = System.Drawing.Color.Black;
            this.sl_speed.TickDivide = 0F;
            this.sl_speed.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.sl_speed.ValueChanged += new System.EventHandler(this.sl_speed_ValueChanged);
            // 
            // lb_txt_speed
            // 
            this.lb_txt_speed.BackColor = System.Drawing.Color.Transparent;
            this.lb_txt_speed.ForeColor = System.Drawing.Color.Black;
            this.lb_txt_speed.Location = new System.Drawing.Point(28, 243);
            this.lb_txt_speed.Name = "lb_txt_speed";
            this.lb_txt_speed.Size = new System.Drawing.Size(120, 20);
            this.lb_txt_speed.TabIndex = 45;
            this.lb_txt_speed.Text = "Speed";
            this.lb_txt_speed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_fortnite_config
            // 
            this.lb_fortnite_config.BackColor = System.Drawing.Color.Transparent;
            this.lb_fortnite_config.ForeColor = System.Drawing.Color.Gray;
            this.lb_fortnite_config.Location = new System.Drawing.Point(0, 233);
            this.lb_fortnite_config.Name = "lb_fortnite_config";
            this.lb_fortnite_config.Size = new System.Drawing.Size(213, 107);
            this.lb_fortnite_config.TabIndex = 62;
            this.lb_fortnite_config.Text = "Fortnite:\r\n1. Unbind WASD\r\n2. Set Lock input method as Mouse\r\n3. Set Do not ignore" +
    " Gamepad input";
            this.lb_fortnite_config.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bt_reset_angles_default
            // 
            this.bt_reset_angles_default.BackColor = System.Drawing.Color.Transparent;
            this.bt_reset_angles_default.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_reset_angles_default.FlatAppearance.BorderSize = 0;
            this.bt_reset_angles_default.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_reset_angles_default.ForeColor = System.Drawing.Color.White;
            this.bt_reset_angles_default.Location = new System.Drawing.Point(221, 302);
            this.bt_reset_angles_default.Name = "bt_reset_angles_default";
            this.bt_reset_angles_default.Size = new System.Drawing.Size(163, 35);
            this.bt_reset_angles_default.TabIndex = 61;
            this.bt_reset_angles_default.Text = "Reset to recommended";
            this.bt_reset_angles_default.UseVisualStyleBackColor = false;
            this.bt_reset_angles_default.Click += new System.EventHandler(this.bt_reset_angles_default_Click);
            // 
            // bt_binds
            // 
            this.bt_binds.BackColor = System.Drawing.Color.Transparent;
            this.bt_binds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_binds.FlatAppearance.BorderSize = 0;
            this.bt_binds.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_binds.ForeColor = System.Drawing.Color.White;
            this.bt_binds.Location = new System.Drawing.Point(616, 4);
            this.bt_binds.Name = "bt_binds";
            this.bt_binds.Size = new System.Drawing.Size(24, 100);
            this.bt_binds.TabIndex = 45;
            this.bt_binds.Text = "Binds";
            this.bt_binds.UseVisualStyleBackColor = false;
            this.bt_binds.Click += new System.EventHandler(this.bt_binds_Click);
            // 
            // ts_circle
            // 
            this.ts_circle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ts_circle.BackColor = System.Drawing.Color.Transparent;
            this.ts_circle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_circle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ts_circle.Location = new System.Drawing.Point(511, 10);
            this.ts_circle.Name = "ts_circle";
            this.ts_circle.Size = new System.Drawing.Size(52, 21);
            this.ts_circle.TabIndex = 47;
            this.ts_circle.Text = "toggleSwitch1";
            this.ts_circle.UseVisualStyleBackColor = false;
            this.ts_circle.CheckedChanged += new System.EventHandler(this.ts_circle_CheckedChanged);
            // 
            // lb_gate_circle
            // 
            this.lb_gate_circle.Location = new System.Drawing.Point(562, 11);
            this.lb_gate_circle.Name = "lb_gate_circle";
            this.lb_gate_circle.Size = new System.Drawing.Size(48, 20);
            this.lb_gate_circle.TabIndex = 48;
            this.lb_gate_circle.Text = "Circle";
            this.lb_gate_circle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_gate_square
            // 
            this.lb_gate_square.Location = new System.Drawing.Point(452, 11);
            this.lb_gate_square.Name = "lb_gate_square";
            this.lb_gate_square.Size = new System.Drawing.Size(56, 20);
            this.lb_gate_square.TabIndex = 49;
            this.lb_gate_square.Text = "Square";
            this.lb_gate_square.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_gate
            // 
            this.lb_gate.Location = new System.Drawing.Point(374, 3);
            this.lb_gate.Name = "lb_gate";
            this.lb_gate.Size = new System.Drawing.Size(80, 36);
            this.lb_gate.TabIndex = 50;
            this.lb_gate.Text = "Gate type:";
            this.lb_gate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_info_gate_type
            // 
            this.lb_info_gate_type.BackColor = System.Drawing.Color.Transparent;
            this.lb_info_gate_type.Cursor = System.Windows.Forms.Cursors.Help;
            this.lb_info_gate_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_info_gate_type.Image = global::keys2xinput_gui.Properties.Resources.information_icon;
            this.lb_info_gate_type.Location = new System.Drawing.Point(356, 14);
            this.lb_info_gate_type.Name = "lb_info_gate_type";
            this.lb_info_gate_type.Size = new System.Drawing.Size(14, 14);
            this.lb_info_gate_type.TabIndex = 51;
            // 
            // timer_binds_animation
            // 
            this.timer_binds_animation.Interval = 16;
            this.timer_binds_animation.Tick += new System.EventHandler(this.timer_binds_animation_Tick);
            // 
            // timer_modifier_animation
            // 
            this.timer_modifier_animation.Interval = 400;
            this.timer_modifier_animation.Tick += new System.EventHandler(this.timer_modifier_animation_Tick);
            // 
            // timer_download_pro_settings_animation
            // 
            this.timer_download_pro_settings_animation.Enabled = true;
            this.timer_download_pro_settings_animation.Interval = 1000;
            this.timer_download_pro_settings_animation.Tick += new System.EventHandler(this.timer_download_pro_settings_animation_Tick);
            // 
            // rd_default
            // 
            this.rd_default.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rd_default.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rd_default.Location = new System.Drawing.Point(193, 300);
            this.rd_default.Name = "rd_default";
            this.rd_default.Size = new System.Drawing.Size(68, 30);
            this.rd_default.TabIndex = 64;
            this.rd_default.TabStop = true;
            this.rd_default.Text = "rd_default";
            this.rd_default.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rd_default.UseVisualStyleBackColor = true;
            this.rd_default.CheckedChanged += new System.EventHandler(this.rd_CheckedChanged);
            // 
            // rd_modifier
            // 
            this.rd_modifier.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rd_modifier.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rd_modifier.Location = new System.Drawing.Point(256, 300);
            this.rd_modifier.Name = "rd_modifier";
            this.rd_modifier.Size = new System.Drawing.Size(68, 30);
            this.rd_modifier.TabIndex = 65;
            this.rd_modifier.TabStop = true;
            this.rd_modifier.Text = "rd_modifier";
            this.rd_modifier.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rd_modifier.UseVisualStyleBackColor = true;
            this.rd_modifier.CheckedChanged += new System.EventHandler(this.rd_CheckedChanged);
            // 
            // timer_first_install
            // 
            this.timer_first_install.Interval = 32;
            this.timer_first_install.Tick += new System.EventHandler(this.timer_first_install_Tick);
            // 
            // UCConfigStick
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gb_binds);
            this.Controls.Add(this.lb_gate);
            this.Controls.Add(this.rd_modifier);
            this.Controls.Add(this.rd_default);
            this.Controls.Add(this.pb_download);
            this.Controls.Add(this.lb_download);
            this.Controls.Add(this.lb_fortnite_config);
            this.Controls.Add(this.bt_binds);
            this.Controls.Add(this.bt_reset_angles_default);
            this.Controls.Add(this.lb_info_gate_type);
            this.Controls.Add(this.lb_gate_square);
            this.Controls.Add(this.lb_gate_circle);
            this.Controls.Add(this.ts_circle);
            this.Controls.Add(this.pn_thumbstick);
            this.Controls.Add(this.lb_enable_stick);
            this.Controls.Add(this.ts_enabled);
            this.Controls.Add(this.pn_angles);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCConfigStick";
            this.Load += new System.EventHandler(this.UCConfigStick_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCConfigStick_Paint);
            this.Controls.SetChildIndex(this.pn_angles, 0);
            this.Controls.SetChildIndex(this.ts_enabled, 0);
            this.Controls.SetChildIndex(this.lb_enable_stick, 0);
            this.Controls.SetChildIndex(this.pn_thumbstick, 0);
            this.Controls.SetChildIndex(this.ts_circle, 0);
            this.Controls.SetChildIndex(this.lb_gate_circle, 0);
            this.Controls.SetChildIndex(this.lb_gate_square, 0);
            this.Controls.SetChildIndex(this.lb_info_gate_type, 0);
            this.Controls.SetChildIndex(this.bt_reset_angles_default, 0);
            this.Controls.SetChildIndex(this.bt_binds, 0);
            this.Controls.SetChildIndex(this.lb_fortnite_config, 0);
            this.Controls.SetChildIndex(this.bt_undo, 0);
            this.Controls.SetChildIndex(this.bt_apply, 0);
            this.Controls.SetChildIndex(this.lb_download, 0);
            this.Controls.SetChildIndex(this.pb_download, 0);
            this.Controls.SetChildIndex(this.rd_default, 0);
            this.Controls.SetChildIndex(this.rd_modifier, 0);
            this.Controls.SetChildIndex(this.lb_gate, 0);
            this.Controls.SetChildIndex(this.gb_binds, 0);
            this.gb_binds.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_download)).EndInit();
            this.pn_thumbstick.ResumeLayout(false);
            this.pn_thumbstick.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private ToggleSwitch ts_enable_modifier;
        private System.Windows.Forms.Label lb_enable_mod;
        private System.Windows.Forms.GroupBox gb_binds;
        private gui_controls.RoundButton bt_edit_down_key;
        private gui_controls.RoundButton bt_edit_up_key;
        private gui_controls.RoundButton bt_edit_right_key;
        private gui_controls.RoundButton bt_edit_left_key;
        private System.Windows.Forms.Label lb_info_modifier;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private gui_controls.RoundButton bt_edit_mod_key;
        private System.Windows.Forms.Panel pn_angles;
        private System.Windows.Forms.Label lb_down;
        private System.Windows.Forms.Label lb_up;
        private System.Windows.Forms.Label lb_right;
        private System.Windows.Forms.Label lb_left;
        private System.Windows.Forms.Label lb_info_socd;
        private System.Windows.Forms.Label lb_socd_sip;
        private System.Windows.Forms.Label lb_socd_neutral;
        private System.Windows.Forms.Label lb_socd;
        private ToggleSwitch ts_socd;
        private ToggleSwitch ts_enabled;
        private gui_controls.RoundButton bt_edit_down2_key;
        private gui_controls.RoundButton bt_edit_up2_key;
        private gui_controls.RoundButton bt_edit_right2_key;
        private gui_controls.RoundButton bt_edit_left2_key;
        private gui_controls.RoundButton bt_down_unbind;
        private gui_controls.RoundButton bt_up_unbind;
        private gui_controls.RoundButton bt_right_unbind;
        private gui_controls.RoundButton bt_left_unbind;
        private System.Windows.Forms.Panel pn_thumbstick;
        private System.Windows.Forms.Label lb_speed_perc;
        private System.Windows.Forms.TextBox tb_speed;
        private System.Windows.Forms.Label lb_diagdown_perc;
        private System.Windows.Forms.TextBox tb_diag_down;
        private System.Windows.Forms.Label lb_strafes_perc;
        private System.Windows.Forms.TextBox tb_strafes;
        private System.Windows.Forms.Label lb_diagup_perc;
        private System.Windows.Forms.TextBox tb_diag_up;
        private System.Windows.Forms.Label lb_info_speed;
        private ColorSlider.ColorSlider sl_diag_up;
        private ColorSlider.ColorSlider sl_strafes;
        private ColorSlider.ColorSlider sl_diag_down;
        private System.Windows.Forms.Label lb_txt_strafes;
        private System.Windows.Forms.Label lb_info_strafes;
        private System.Windows.Forms.Label lb_info_diagdown;
        private System.Windows.Forms.Label lb_info_diagup;
        private System.Windows.Forms.Label lb_txt_diagup;
        private System.Windows.Forms.Label lb_txt_diagdown;
        private ColorSlider.ColorSlider sl_speed;
        private System.Windows.Forms.Label lb_txt_speed;
        private ToggleSwitch ts_modifier_toggle;
        private System.Windows.Forms.Label lb_modifier_toggle;
        private System.Windows.Forms.Label lb_info_modifier_toggle;
        private gui_controls.RoundButton bt_binds;
        private ToggleSwitch ts_circle;
        private System.Windows.Forms.Label lb_gate_circle;
        private System.Windows.Forms.Label lb_gate_square;
        private System.Windows.Forms.Label lb_gate;
        private System.Windows.Forms.Label lb_info_gate_type;
        private gui_controls.RoundButton bt_reset_angles_default;
        private System.Windows.Forms.Timer timer_binds_animation;
        private System.Windows.Forms.Timer timer_modifier_animation;
        private System.Windows.Forms.Label lb_fortnite_config;
        private System.Windows.Forms.Label lb_enable_stick;
        private System.Windows.Forms.Label lb_download;
        private System.Windows.Forms.PictureBox pb_download;
        private System.Windows.Forms.Timer timer_download_pro_settings_animation;
        private RadioTab rd_default;
        private RadioTab rd_modifier;
        private gui_controls.RoundButton bt_mod_unbind;
        private gui_controls.RoundButton bt_edit_mod2_key;
        private System.Windows.Forms.Timer timer_first_install;
    }
}

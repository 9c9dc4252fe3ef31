namespace keys2xinput_gui
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.image_list_lmode = new System.Windows.Forms.ImageList(this.components);
            this.image_list_dmode = new System.Windows.Forms.ImageList(this.components);
            this.timer_status = new System.Windows.Forms.Timer(this.components);
            this.bt_close = new gui_controls.RoundButton();
            this.bt_minimize = new gui_controls.RoundButton();
            this.bt_color_mode = new gui_controls.RoundButton();
            this.bt_info = new gui_controls.RoundButton();
            this.bt_shutdown = new gui_controls.RoundButton();
            this.bt_profiles = new gui_controls.RoundButton();
            this.bt_settings = new gui_controls.RoundButton();
            this.bt_news = new gui_controls.RoundButton();
            this.bt_left_stick = new gui_controls.RoundButton();
            this.bt_right_stick = new gui_controls.RoundButton();
            this.bt_dpad_hat = new gui_controls.RoundButton();
            this.bt_buttons = new gui_controls.RoundButton();
            this.bt_options = new gui_controls.RoundButton();
            this.bt_expert = new gui_controls.RoundButton();
            this.pn_page = new System.Windows.Forms.Panel();
            this.lb_status = new System.Windows.Forms.Label();
            this.lb_update = new System.Windows.Forms.Label();
            this.bt_install = new gui_controls.RoundButton();
            this.lb_visit = new System.Windows.Forms.LinkLabel();
            this.pb_download = new System.Windows.Forms.ProgressBar();
            this.tb_update_log = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // image_list_lmode
            // 
            this.image_list_lmode.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.image_list_lmode.ImageSize = new System.Drawing.Size(32, 32);
            this.image_list_lmode.Images.AddRange(new System.Drawing.Image[] {
            global::keys2xinput_gui.Properties.Resources.icons8_settings_Lmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_info_Lmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_first_quarter_Lmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_news_Lmode_32a,
            global::keys2xinput_gui.Properties.Resources.icons8_user_folder_Lmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_subtract_Lmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_multiply_Lmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_shutdown_Lmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_left_Lmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_right_Lmode_32_32});
            // 
            // image_list_dmode
            // 
            this.image_list_dmode.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.image_list_dmode.ImageSize = new System.Drawing.Size(32, 32);
            this.image_list_dmode.Images.AddRange(new System.Drawing.Image[] {
            global::keys2xinput_gui.Properties.Resources.icons8_settings_Dmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_info_Dmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_first_quarter_Dmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_news_Dmode_32a,
            global::keys2xinput_gui.Properties.Resources.icons8_user_folder_Dmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_subtract_Dmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_multiply_Dmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_shutdown_Dmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_left_Dmode_32,
            global::keys2xinput_gui.Properties.Resources.icons8_right_Dmode_32_32});
            // 
            // timer_status
            // 
            this.timer_status.Interval = 1000;
            this.timer_status.Tick += new System.EventHandler(this.timer_status_Tick);
            // 
            // bt_close
            // 
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.ImageIndex = 6;
            this.bt_close.Location = new System.Drawing.Point(628, -1);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(30, 30);
            this.bt_close.TabIndex = 0;
            this.bt_close.TabStop = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            this.bt_close.MouseEnter += new System.EventHandler(this.bt_title_bar_MouseEnter);
            this.bt_close.MouseLeave += new System.EventHandler(this.bt_title_bar_MouseLeave);
            // 
            // bt_minimize
            // 
            this.bt_minimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_minimize.ImageIndex = 5;
            this.bt_minimize.Location = new System.Drawing.Point(596, -1);
            this.bt_minimize.Name = "bt_minimize";
            this.bt_minimize.Size = new System.Drawing.Size(30, 30);
            this.bt_minimize.TabIndex = 1;
            this.bt_minimize.TabStop = false;
            this.bt_minimize.Click += new System.EventHandler(this.bt_minimize_Click);
            this.bt_minimize.MouseEnter += new System.EventHandler(this.bt_title_bar_MouseEnter);
            this.bt_minimize.MouseLeave += new System.EventHandler(this.bt_title_bar_MouseLeave);
            // 
            // bt_color_mode
            // 
            this.bt_color_mode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_color_mode.ImageIndex = 2;
            this.bt_color_mode.Location = new System.Drawing.Point(564, -1);
            this.bt_color_mode.Name = "bt_color_mode";
            this.bt_color_mode.Size = new System.Drawing.Size(30, 30);
            this.bt_color_mode.TabIndex = 2;
            this.bt_color_mode.TabStop = false;
            this.bt_color_mode.Click += new System.EventHandler(this.bt_color_mode_Click);
            this.bt_color_mode.MouseEnter += new System.EventHandler(this.bt_title_bar_MouseEnter);
            this.bt_color_mode.MouseLeave += new System.EventHandler(this.bt_title_bar_MouseLeave);
            // 
            // bt_info
            // 
            this.bt_info.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_info.ImageIndex = 1;
            this.bt_info.Location = new System.Drawing.Point(532, -1);
            this.bt_info.Name = "bt_info";
            this.bt_info.Size = new System.Drawing.Size(30, 30);
            this.bt_info.TabIndex = 3;
            this.bt_info.TabStop = false;
            this.bt_info.Click += new System.EventHandler(this.bt_info_Click);
            this.bt_info.MouseEnter += new System.EventHandler(this.bt_title_bar_MouseEnter);
            this.bt_info.MouseLeave += new System.EventHandler(this.bt_title_bar_MouseLeave);
            // 
            // bt_shutdown
            // 
            this.bt_shutdown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_shutdown.ImageIndex = 7;
            this.bt_shutdown.Location = new System.Drawing.Point(500, -1);
            this.bt_shutdown.Name = "bt_shutdown";
            this.bt_shutdown.Size = new System.Drawing.Size(30, 30);
            this.bt_shutdown.TabIndex = 4;
            this.bt_shutdown.TabStop = false;
            this.bt_shutdown.Click += new System.EventHandler(this.bt_shutdown_Click);
            this.bt_shutdown.MouseEnter += new System.EventHandler(this.bt_title_bar_MouseEnter);
            this.bt_shutdown.MouseLeave += new System.EventHandler(this.bt_title_bar_MouseLeave);
            // 
            // bt_profiles
            // 
            this.bt_profiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_profiles.ImageIndex = 4;
            this.bt_profiles.Location = new System.Drawing.Point(468, -1);
            this.bt_profiles.Name = "bt_profiles";
            this.bt_profiles.Size = new System.Drawing.Size(30, 30);
            this.bt_profiles.TabIndex = 5;
            this.bt_profiles.TabStop = false;
            this.bt_profiles.Click += new System.EventHandler(this.bt_profiles_Click);
            this.bt_profiles.MouseEnter += new System.EventHandler(this.bt_profiles_MouseEnter);
            this.bt_profiles.MouseLeave += new System.EventHandler(this.bt_profile_button_MouseLeave);
            // 
            // bt_settings
            // 
            this.bt_settings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_settings.ImageIndex = 0;
            this.bt_settings.Location = new System.Drawing.Point(436, -1);
            this.bt_settings.Name = "bt_settings";
            this.bt_settings.Size = new System.Drawing.Size(30, 30);
            this.bt_settings.TabIndex = 6;
            this.bt_settings.TabStop = false;
            this.bt_settings.Click += new System.EventHandler(this.bt_settings_Click);
            this.bt_settings.MouseEnter += new System.EventHandler(this.bt_title_bar_MouseEnter);
            this.bt_settings.MouseLeave += new System.EventHandler(this.bt_title_bar_MouseLeave);
            // 
            // bt_news
            // 
            this.bt_news.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_news.ImageIndex = 3;
            this.bt_news.Location = new System.Drawing.Point(404, -1);
            this.bt_news.Name = "bt_news";
            this.bt_news.Size = new System.Drawing.Size(30, 30);
            this.bt_news.TabIndex = 7;
            this.bt_news.TabStop = false;
            this.bt_news.Click += new System.EventHandler(this.bt_news_Click);
            this.bt_news.MouseEnter += new System.EventHandler(this.bt_title_bar_MouseEnter);
            this.bt_news.MouseLeave += new System.EventHandler(this.bt_title_bar_MouseLeave);
            // 
            // bt_left_stick
            // 
            this.bt_left_stick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_left_stick.Location = new System.Drawing.Point(10, 36);
            this.bt_left_stick.Name = "bt_left_stick";
            this.bt_left_stick.Size = new System.Drawing.Size(100, 30);
            this.bt_left_stick.TabIndex = 8;
            this.bt_left_stick.Click += new System.EventHandler(this.nav_button_Click);
            // 
            // bt_right_stick
            // 
            this.bt_right_stick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_right_stick.Location = new System.Drawing.Point(118, 36);
            this.bt_right_stick.Name = "bt_right_stick";
            this.bt_right_stick.Size = new System.Drawing.Size(100, 30);
            this.bt_right_stick.TabIndex = 9;
            this.bt_right_stick.Click += new System.EventHandler(this.nav_button_Click);
            // 
            // bt_dpad_hat
            // 
            this.bt_dpad_hat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_dpad_hat.Location = new System.Drawing.Point(226, 36);
            this.bt_dpad_hat.Name = "bt_dpad_hat";
            this.bt_dpad_hat.Size = new System.Drawing.Size(100, 30);
            this.bt_dpad_hat.TabIndex = 10;
            this.bt_dpad_hat.Click += new System.EventHandler(this.nav_button_Click);
            // 
            // bt_buttons
            // 
            this.bt_buttons.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_buttons.Location = new System.Drawing.Point(334, 36);
            this.bt_buttons.Name = "bt_buttons";
            this.bt_buttons.Size = new System.Drawing.Size(100, 30);
            this.bt_buttons.TabIndex = 11;
            this.bt_buttons.Click += new System.EventHandler(this.nav_button_Click);
            // 
            // bt_options
            // 
            this.bt_options.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_options.Location = new System.Drawing.Point(442, 36);
            this.bt_options.Name = "bt_options";
            this.bt_options.Size = new System.Drawing.Size(100, 30);
            this.bt_options.TabIndex = 12;
            this.bt_options.Click += new System.EventHandler(this.nav_button_Click);
            // 
            // bt_expert
            // 
            this.bt_expert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_expert.Location = new System.Drawing.Point(550, 36);
            this.bt_expert.Name = "bt_expert";
            this.bt_expert.Size = new System.Drawing.Size(100, 30);
            this.bt_expert.TabIndex = 13;
            this.bt_expert.Click += new System.EventHandler(this.nav_button_Click);
            // 
            // pn_page
            // 
            this.pn_page.Location = new System.Drawing.Point(10, 72);
            this.pn_page.Name = "pn_page";
            this.pn_page.Size = new System.Drawing.Size(640, 340);
            this.pn_page.TabIndex = 14;
            // 
            // lb_status
            // 
            this.lb_status.AutoEllipsis = true;
            this.lb_status.Location = new System.Drawing.Point(12, 416);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(300, 18);
            this.lb_status.TabIndex = 15;
            // 
            // lb_update
            // 
            this.lb_update.AutoEllipsis = true;
            this.lb_update.Location = new System.Drawing.Point(316, 416);
            this.lb_update.Name = "lb_update";
            this.lb_update.Size = new System.Drawing.Size(206, 18);
            this.lb_update.TabIndex = 16;
            this.lb_update.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // bt_install
            // 
            this.bt_install.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_install.Location = new System.Drawing.Point(528, 412);
            this.bt_install.Name = "bt_install";
            this.bt_install.Size = new System.Drawing.Size(120, 24);
            this.bt_install.TabIndex = 17;
            this.bt_install.Visible = false;
            this.bt_install.Click += new System.EventHandler(this.bt_install_Click);
            // 
            // lb_visit
            // 
            this.lb_visit.Location = new System.Drawing.Point(528, 416);
            this.lb_visit.Name = "lb_visit";
            this.lb_visit.Size = new System.Drawing.Size(120, 18);
            this.lb_visit.TabIndex = 18;
            this.lb_visit.TabStop = true;
            this.lb_visit.Visible = false;
            this.lb_visit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_visit_LinkClicked);
            // 
            // pb_download
            // 
            this.pb_download.Location = new System.Drawing.Point(528, 418);
            this.pb_download.Name = "pb_download";
            this.pb_download.Size = new System.Drawing.Size(120, 12);
            this.pb_download.TabIndex = 19;
            this.pb_download.Visible = false;
            // 
            // tb_update_log
            // 
            this.tb_update_log.Location = new System.Drawing.Point(0, 0);
            this.tb_update_log.Multiline = true;
            this.tb_update_log.Name = "tb_update_log";
            this.tb_update_log.ReadOnly = true;
            this.tb_update_log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_update_log.Size = new System.Drawing.Size(100, 20);
            this.tb_update_log.TabIndex = 20;
            this.tb_update_log.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(660, 440);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_minimize);
            this.Controls.Add(this.bt_color_mode);
            this.Controls.Add(this.bt_info);
            this.Controls.Add(this.bt_shutdown);
            this.Controls.Add(this.bt_profiles);
            this.Controls.Add(this.bt_settings);
            this.Controls.Add(this.bt_news);
            this.Controls.Add(this.bt_left_stick);
            this.Controls.Add(this.bt_right_stick);
            this.Controls.Add(this.bt_dpad_hat);
            this.Controls.Add(this.bt_buttons);
            this.Controls.Add(this.bt_options);
            this.Controls.Add(this.bt_expert);
            this.Controls.Add(this.pn_page);
            this.Controls.Add(this.lb_status);
            this.Controls.Add(this.lb_update);
            this.Controls.Add(this.bt_install);
            this.Controls.Add(this.lb_visit);
            this.Controls.Add(this.pb_download);
            this.Controls.Add(this.tb_update_log);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Keys2XInput";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ImageList image_list_lmode;
        public System.Windows.Forms.ImageList image_list_dmode;
        private System.Windows.Forms.Timer timer_status;
        private gui_controls.RoundButton bt_close;
        private gui_controls.RoundButton bt_minimize;
        private gui_controls.RoundButton bt_color_mode;
        private gui_controls.RoundButton bt_info;
        private gui_controls.RoundButton bt_shutdown;
        public gui_controls.RoundButton bt_profiles;
        private gui_controls.RoundButton bt_settings;
        private gui_controls.RoundButton bt_news;
        private gui_controls.RoundButton bt_left_stick;
        private gui_controls.RoundButton bt_right_stick;
        private gui_controls.RoundButton bt_dpad_hat;
        private gui_controls.RoundButton bt_buttons;
        private gui_controls.RoundButton bt_options;
        private gui_controls.RoundButton bt_expert;
        private System.Windows.Forms.Panel pn_page;
        private System.Windows.Forms.Label lb_status;
        private System.Windows.Forms.Label lb_update;
        private gui_controls.RoundButton bt_install;
        private System.Windows.Forms.LinkLabel lb_visit;
        public System.Windows.Forms.ProgressBar pb_download;
        public System.Windows.Forms.TextBox tb_update_log;
    }
}

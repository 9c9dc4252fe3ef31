/*
 * Shows the application's information dialog, with a version line, localized text, and icons and
 * links that open web pages or a local readme file. It builds on DialogBase and reads display
 * settings from its MForm object. The SetColorMode, SetFontMode and SetLanguageMode overrides each
 * call the base version first and then restyle this dialog's own controls. OnLoad appends the
 * assembly version once the base load has run.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using gui_controls;
using System.Reflection;

namespace keys2xinput_gui {
    public class DialogAppliInfo : DialogBase {
        /// <summary>
        /// Matches the 8.25-point font that InitializeComponent gives lb_powered_by, and is the
        /// starting point SetFontMode scales from.
        /// </summary>
        private const float DEFAULT_FONT_SIZE_VIGEM_INFO = 8.25f;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lb_keys_info;
        private System.Windows.Forms.Label lb_powered_by;
        private System.Windows.Forms.PictureBox pictureBox1;
        private RoundButton bt_readme;
        private System.Windows.Forms.LinkLabel ln_support_us;
        private System.Windows.Forms.LinkLabel ln_visit_us;
        private System.Windows.Forms.PictureBox pb_youtube;
        private System.Windows.Forms.PictureBox pb_discord;
        private System.Windows.Forms.PictureBox pb_twitter;
        private System.Windows.Forms.Label lb_description;
        private PictureBox pb_logo;

        public DialogAppliInfo() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            this.DialogAppliInfo_Load2();
        }

        private void DialogAppliInfo_Load(object sender, EventArgs e) {

        }

        private void DialogAppliInfo_Load2() {
            string version = " v"
                    + Assembly.GetExecutingAssembly().GetName().Version.Major
                    + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor
                    + "." + Assembly.GetExecutingAssembly().GetName().Version.Build;

            lb_keys_info.Text += version;
        }

        public override void SetColorMode() {
            base.SetColorMode();

            // The foreground color is picked from the cm_foreground array using MForm.colorMode as
            // the index.
            lb_keys_info.ForeColor = MForm.cm_foreground[MForm.colorMode];
            label1.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_powered_by.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_description.ForeColor = MForm.cm_foreground[MForm.colorMode];

            K2XColor.SetColor_NavButton(MForm, ref bt_readme);
        }

        public override void SetFontMode() {
            base.SetFontMode();

            // Keeps the dialog's family, size and unit, and adds Bold to its existing style.
            lb_keys_info.Font = new System.Drawing.Font(this.Font.FontFamily, this.Font.Size, this.Font.Style | System.Drawing.FontStyle.Bold, this.Font.Unit, ((byte)(0)));
            // The offset added back in the next line makes the final size equal
            // MForm.customFontSize. For example, 10 - 8.25 = 1.75, and 8.25 + 1.75 = 10.
            float extraGap = MForm.customFontSize - DEFAULT_FONT_SIZE_VIGEM_INFO;
            lb_powered_by.Font = new System.Drawing.Font(lb_powered_by.Font.FontFamily, DEFAULT_FONT_SIZE_VIGEM_INFO + extraGap, lb_powered_by.Font.Style, lb_powered_by.Font.Unit, ((byte)(0)));
        }

        public override void SetLanguageMode() {
            base.SetLanguageMode();

            this.Text = MForm.K2XLang.DialogInfoText.lb_title;
            lb_description.Text = MForm.K2XLang.DialogInfoText.lb_desc;
            // Each localized control mirrors its text direction when the current language is
            // right-to-left.
            lb_description.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            bt_readme.Text = MForm.K2XLang.DialogInfoText.bt_readme;
            bt_readme.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            ln_visit_us.Text = MForm.K2XLang.DialogInfoText.ln_visit_us;
            ln_visit_us.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            ln_support_us.Text = MForm.K2XLang.DialogInfoText.ln_support_us;
            ln_support_us.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_powered_by.Text = MForm.K2XLang.DialogInfoText.lb_powered_by;
            lb_powered_by.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

        private void pictureBox1_Click(object sender, EventArgs e) {
            // Every click handler below passes a fixed address to K2XCommon.LaunchWebsite. The
            // logo and the "visit" link open the same page.
            K2XCommon.LaunchWebsite("https://github.com/ViGEm/ViGEmBus/releases");
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            K2XCommon.LaunchWebsite("https://www.devstudio.example/keys2xinput/?utm_source=application&utm_medium=home");
        }

        private void ll_support_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            K2XCommon.LaunchWebsite("https://www.devstudio.example/keys2xinput/supportus/?utm_source=application&utm_medium=supportus");
        }

        private void bt_readme_Click(object sender, EventArgs e) {
            // Looks for readme.txt next to the executing assembly, turning its CodeBase URI into a
            // local path. If the file is missing, the click does nothing.
            string readmeTxt = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), "readme.txt");
            if (File.Exists(readmeTxt)) {
                try {
                    // Shell execute opens the file with its associated program. Any launch failure
                    // is swallowed, so the click never raises an error.
                    Process.Start(new System.Diagnostics.ProcessStartInfo(readmeTxt) { UseShellExecute = true });
                } catch (Exception) {
                    //do nothing
                }
            }
        }

        private void pb_homepage_Click(object sender, EventArgs e) {
            K2XCommon.LaunchWebsite("https://www.devstudio.example/keys2xinput/?utm_source=application&utm_medium=home");
        }

        private void pb_youtube_Click(object sender, EventArgs e) {
            K2XCommon.LaunchWebsite("https://www.youtube.com/c/ExampleChannel");
        }

        private void pb_discord_Click(object sender, EventArgs e) {
            K2XCommon.LaunchWebsite("https://discord.com/invite/EXAMPLE_INVITE");
        }

        private void pb_twitter_Click(object sender, EventArgs e) {
            K2XCommon.LaunchWebsite("https://twitter.com/example_account");
        }

        protected override void Dispose(bool disposing) {
            // components is initialised to null and is disposed only when disposing is true. Base
            // disposal always runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and places them inside the inherited pn_container. Layout is
        /// suspended until setup ends, so the controls are not rearranged after each property
        /// change. The icon picture boxes use a hand cursor and each has its own click handler.
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.lb_keys_info = new System.Windows.Forms.Label();
            this.lb_powered_by = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bt_readme = new gui_controls.RoundButton();
            this.ln_support_us = new System.Windows.Forms.LinkLabel();
            this.ln_visit_us = new System.Windows.Forms.LinkLabel();
            this.pb_youtube = new System.Windows.Forms.PictureBox();
            this.pb_discord = new System.Windows.Forms.PictureBox();
            this.pb_twitter = new System.Windows.Forms.PictureBox();
            this.lb_description = new System.Windows.Forms.Label();
            this.pb_logo = new System.Windows.Forms.PictureBox();
            this.pn_container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_youtube)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_discord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_twitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // pn_container
            // 
            this.pn_container.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pn_container.Controls.Add(this.pb_logo);
            this.pn_container.Controls.Add(this.lb_description);
            this.pn_container.Controls.Add(this.label1);
            this.pn_container.Controls.Add(this.lb_keys_info);
            this.pn_container.Controls.Add(this.pictureBox1);
            this.pn_container.Controls.Add(this.lb_powered_by);
            this.pn_container.Controls.Add(this.bt_readme);
            this.pn_container.Controls.Add(this.pb_youtube);
            this.pn_container.Controls.Add(this.pb_discord);
            this.pn_container.Controls.Add(this.ln_visit_us);
            this.pn_container.Controls.Add(this.pb_twitter);
            this.pn_container.Controls.Add(this.ln_support_us);
            this.pn_container.Size = new System.Drawing.Size(407, 191);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(87, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(301, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "© 2020-2022 Sample Studio All Rights Reserved";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_keys_info
            // 
            this.lb_keys_info.Location = new System.Drawing.Point(87, 18);
            this.lb_keys_info.Name = "lb_keys_info";
            this.lb_keys_info.Size = new System.Drawing.Size(301, 20);
            this.lb_keys_info.TabIndex = 1;
            this.lb_keys_info.Text = "Keys2XInput";
            this.lb_keys_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_powered_by
            // 
            this.lb_powered_by.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_powered_by.Location = new System.Drawing.Point(219, 139);
            this.lb_powered_by.Name = "lb_powered_by";
            this.lb_powered_by.Size = new System.Drawing.Size(123, 36);
            this.lb_powered_by.TabIndex = 4;
            this.lb_powered_by.Text = "Powered by";
            this.lb_powered_by.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::keys2xinput_gui.Properties.Resources.vigem;
            this.pictureBox1.Location = new System.Drawing.Point(348, 139);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // bt_readme
            // 
            this.bt_readme.BackColor = System.Drawing.Color.Transparent;
            this.bt_readme.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_readme.FlatAppearance.BorderSize = 0;
            this.bt_readme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_readme.Location = new System.Drawing.Point(90, 145);
            this.bt_readme.Name = "bt_readme";
            this.bt_readme.Size = new System.Drawing.Size(81, 32);
            this.bt_readme.TabIndex = 10;
            this.bt_readme.Text = "ReadMe.txt";
            this.bt_readme.UseVisualStyleBackColor = false;
            this.bt_readme.Click += new System.EventHandler(this.bt_readme_Click);
            // 
            // ln_support_us
            // 
            this.ln_support_us.LinkColor = System.Drawing.Color.Coral;
            this.ln_support_us.Location = new System.Drawing.Point(87, 113);
            this.ln_support_us.Name = "ln_support_us";
            this.ln_support_us.Size = new System.Drawing.Size(137, 20);
            this.ln_support_us.TabIndex = 11;
            this.ln_support_us.TabStop = true;
            this.ln_support_us.Text = "Support Us";
            this.ln_support_us.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ln_support_us.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ll_support_LinkClicked);
            // 
            // ln_visit_us
            // 
            this.ln_visit_us.LinkColor = System.Drawing.Color.Coral;
            this.ln_visit_us.Location = new System.Drawing.Point(87, 91);
            this.ln_visit_us.Name = "ln_visit_us";
            this.ln_visit_us.Size = new System.Drawing.Size(137, 20);
            this.ln_visit_us.TabIndex = 7;
            this.ln_visit_us.TabStop = true;
            this.ln_visit_us.Text = "Visit our website";
            this.ln_visit_us.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ln_visit_us.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // pb_youtube
            // 
            this.pb_youtube.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_youtube.Image = global::keys2xinput_gui.Properties.Resources.youtube;
            this.pb_youtube.Location = new System.Drawing.Point(25, 144);
            this.pb_youtube.Name = "pb_youtube";
            this.pb_youtube.Size = new System.Drawing.Size(35, 35);
            this.pb_youtube.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_youtube.TabIndex = 49;
            this.pb_youtube.TabStop = false;
            this.pb_youtube.Click += new System.EventHandler(this.pb_youtube_Click);
            // 
            // pb_discord
            // 
            this.pb_discord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_discord.Image = global::keys2xinput_gui.Properties.Resources.discord_new_logo_48px;
            this.pb_discord.Location = new System.Drawing.Point(25, 103);
            this.pb_discord.Name = "pb_discord";
            this.pb_discord.Size = new System.Drawing.Size(35, 35);
            this.pb_discord.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_discord.TabIndex = 48;
            this.pb_discord.TabStop = false;
            this.pb_discord.Click += new System.EventHandler(this.pb_discord_Click);
            // 
            // pb_twitter
            // 
            this.pb_twitter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_twitter.Image = global::keys2xinput_gui.Properties.Resources.twitter_48px;
            this.pb_twitter.InitialImage = null;
            this.pb_twitter.Location = new System.Drawing.Point(25, 62);
            this.pb_twitter.Name = "pb_twitter";
            this.pb_twitter.Size = new System.Drawing.Size(35, 35);
            this.pb_twitter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_twitter.TabIndex = 47;
            this.pb_twitter.TabStop = false;
            this.pb_twitter.Click += new System.EventHandler(this.pb_twitter_Click);
            // 
            // lb_description
            // 
            this.lb_description.Location = new System.Drawing.Point(87, 39);
            this.lb_description.Name = "lb_description";
            this.lb_description.Size = new System.Drawing.Size(301, 28);
            this.lb_description.TabIndex = 51;
            this.lb_description.Text = "Keyboard to controller remapper";
            this.lb_description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pb_logo
            // 
            this.pb_logo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_logo.Image = global::keys2xinput_gui.Properties.Resources.v2f_40x34;
            this.pb_logo.Location = new System.Drawing.Point(23, 12);
            this.pb_logo.Name = "pb_logo";
            this.pb_logo.Size = new System.Drawing.Size(40, 34);
            this.pb_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_logo.TabIndex = 52;
            this.pb_logo.TabStop = false;
            this.pb_logo.Click += new System.EventHandler(this.pb_homepage_Click);
            // 
            // DialogAppliInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.ClientSize = new System.Drawing.Size(407, 221);
            this.Name = "DialogAppliInfo";
            this.Text = "Information";
            this.Load += new System.EventHandler(this.DialogAppliInfo_Load);
            this.pn_container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_youtube)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_discord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_twitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * A settings page that shows the whole profile as raw INI text for direct editing, next to a
 * helper that looks up the hex code of a pressed key. ReSetUIFields fills the editor from
 * local_profile, and any edit afterwards raises the change and restart flags. MergeChanges then
 * parses the text back into local_profile before handing off to the base merge. The colour, font
 * and language handlers restyle the extra labels and the button on top of what the base class
 * sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using IniParser.Parser;
using gui_controls;

namespace keys2xinput_gui
{
    public class UCConfigExpert : UCBase
    {
        private IContainer components = null;
        private TextBox tb_config;
        private RoundButton bt_keycode;
        private Label lb_keycode;
        private TextBox tb_keycode;
        private Label lb_careful_msg;
        private Label lb_careful;

        /// <summary>
        /// These match the fonts the designer gives lb_careful and lb_careful_msg, so SetFontMode
        /// scales them from the same starting sizes.
        /// </summary>
        private const float DEFAULT_FONT_SIZE_WARNING_LABEL = 14.25f;
        private const float DEFAULT_FONT_SIZE_WARNING_TEXT = 9.75f;

        public UCConfigExpert()
        {
            InitializeComponent();
        }

        // Usercontrol Load
        private void UCConfigExpert_Load(object sender, EventArgs e)
        {

        }

        // ColorMode Switch
        public override void SetColorMode()
        {
            base.SetColorMode();
            BackColor = MForm.cm_background[MForm.colorMode];
            lb_careful_msg.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_keycode.ForeColor = MForm.cm_foreground[MForm.colorMode];
            K2XColor.SetColor_BindButton(MForm, ref bt_keycode);
        }

        // FontMode Switch
        public override void SetFontMode()
        {
            base.SetFontMode();
            // The offset is added to both label sizes, so the warning text grows with the chosen
            // font size; e.g. customFontSize 10.25 gives an offset of 2, making the labels 16.25
            // and 11.75 points.
            float sizeOffset = MForm.customFontSize - 8.25f;
            lb_careful.Font = new Font(lb_careful.Font.FontFamily, DEFAULT_FONT_SIZE_WARNING_LABEL + sizeOffset, lb_careful.Font.Style, lb_careful.Font.Unit, 0);
            lb_careful_msg.Font = new Font(lb_careful_msg.Font.FontFamily, DEFAULT_FONT_SIZE_WARNING_TEXT + sizeOffset, lb_careful_msg.Font.Style, lb_careful_msg.Font.Unit, 0);
        }

        // Language Switch
        public override void SetLanguageMode()
        {
            base.SetLanguageMode();
            bt_keycode.Text = MForm.K2XLang.ConfigExpertText.bt_key_code;
            bt_keycode.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            lb_careful.Text = MForm.K2XLang.ConfigExpertText.lb_careful;
            lb_careful.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            lb_careful_msg.Text = MForm.K2XLang.ConfigExpertText.lb_message;
            lb_careful_msg.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
        }

        #region BASE FUNCTIONS

        // Set fields
        public override void ReSetUIFields()
        {
            // The handler is detached while the text is filled in by code, so loading a profile
            // does not count as a user edit or request a restart.
            tb_config.TextChanged -= tb_config_TextChanged;
            tb_config.Text = local_profile.ToString();
            tb_config.TextChanged += tb_config_TextChanged;
        }

        // Set buttons
        protected override void SetButtons()
        {
            base.SetButtons();
        }

        // Merge changes into the main profile
        public override bool MergeChanges(ref IniData profile_main)
        {
            // Text is parsed only after an edit, so an untouched page leaves local_profile as
            // loaded.
            if(bHasChanges)
                ApplyFieldsToIni();
            return base.MergeChanges(ref profile_main);
        }

        // Parse the editor text into the local profile
        private void ApplyFieldsToIni()
        {
            IniData local_cf;
            try
            {
                IniDataParser parser = new IniDataParser();
                // The whole editor text is parsed at once, so one malformed line rejects all of
                // it.
                local_cf = parser.Parse(tb_config.Text);
            }
            catch(Exception ex)
            {
                // The library's version suffix is cut from the message before it is shown; on
                // error local_profile keeps its previous value.
                string err = ex.Message.Replace(" - IniParser version: 2.5.2.0", "");
                MessageBox.Show(this, err, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The parsed data is cloned before it is stored in local_profile.
            local_profile = (IniData) local_cf.Clone();
        }
        #endregion

        // Textbox editor eventhandler
        private void tb_config_TextChanged(object sender, EventArgs e)
        {
            // Any keystroke in the editor marks the profile as changed and needing a restart, then
            // refreshes the apply and undo buttons.
            bNeedRestart = true;
            bHasChanges = true;
            SetButtons();
        }

        // Get key code
        private void bt_keycode_Click(object sender, EventArgs e)
        {
            using (DialogChangeBind dialogchangebind = new DialogChangeBind
            {
                MForm = MForm
            })
            {
                if(dialogchangebind.ShowDialog(this) == DialogResult.Cancel)
                    return;

                byte new_key = dialogchangebind.newKey;
                lb_keycode.Text = dialogchangebind.newKeyString;
                // The key byte is shown as unpadded uppercase hex, e.g. 65 becomes "0x41" and 10
                // becomes "0xA", and is selected so it can be copied at once.
                tb_keycode.Text = "0x" + new_key.ToString("X");
                tb_keycode.Focus();
                tb_keycode.SelectAll();
            }
        }

        // Dispose
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(x, 0) moves x to the front, so bt_apply ends frontmost and tb_config
        /// sits behind every other control.
        /// </summary>
        private void InitializeComponent()
        {
            this.tb_config = new System.Windows.Forms.TextBox();
            this.lb_keycode = new System.Windows.Forms.Label();
            this.tb_keycode = new System.Windows.Forms.TextBox();
            this.lb_careful_msg = new System.Windows.Forms.Label();
            this.lb_careful = new System.Windows.Forms.Label();
            this.bt_keycode = new gui_controls.RoundButton();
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
            // tb_config
            // 
            this.tb_config.AcceptsReturn = true;
            this.tb_config.BackColor = System.Drawing.Color.DarkGray;
            this.tb_config.ForeColor = System.Drawing.Color.Black;
            this.tb_config.Location = new System.Drawing.Point(5, 3);
            this.tb_config.Multiline = true;
            this.tb_config.Name = "tb_config";
            this.tb_config.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_config.Size = new System.Drawing.Size(482, 293);
            this.tb_config.TabIndex = 12;
            this.tb_config.TextChanged += new System.EventHandler(this.tb_config_TextChanged);
            // 
            // lb_keycode
            // 
            this.lb_keycode.Location = new System.Drawing.Point(509, 66);
            this.lb_keycode.Name = "lb_keycode";
            this.lb_keycode.Size = new System.Drawing.Size(104, 23);
            this.lb_keycode.TabIndex = 14;
            this.lb_keycode.Text = "...";
            this.lb_keycode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_keycode
            // 
            this.tb_keycode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tb_keycode.Location = new System.Drawing.Point(518, 43);
            this.tb_keycode.Name = "tb_keycode";
            this.tb_keycode.ReadOnly = true;
            this.tb_keycode.Size = new System.Drawing.Size(88, 20);
            this.tb_keycode.TabIndex = 15;
            this.tb_keycode.Text = "...";
            this.tb_keycode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_keycode.WordWrap = false;
            // 
            // lb_careful_msg
            // 
            this.lb_careful_msg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_careful_msg.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lb_careful_msg.Location = new System.Drawing.Point(493, 147);
            this.lb_careful_msg.Name = "lb_careful_msg";
            this.lb_careful_msg.Size = new System.Drawing.Size(138, 129);
            this.lb_careful_msg.TabIndex = 16;
            this.lb_careful_msg.Text = "If you make changes here, you should NOT use any of the other GUI usage types anym" +
    "ore.";
            this.lb_careful_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_careful
            // 
            this.lb_careful.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_careful.ForeColor = System.Drawing.Color.Coral;
            this.lb_careful.Location = new System.Drawing.Point(496, 118);
            this.lb_careful.Name = "lb_careful";
            this.lb_careful.Size = new System.Drawing.Size(135, 29);
            this.lb_careful.TabIndex = 17;
            this.lb_careful.Text = "Careful !";
            this.lb_careful.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt_keycode
            // 
            this.bt_keycode.BackColor = System.Drawing.Color.Transparent;
            this.bt_keycode.FlatAppearance.BorderSize = 0;
            this.bt_keycode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_keycode.Location = new System.Drawing.Point(512, 3);
            this.bt_keycode.Name = "bt_keycode";
            this.bt_keycode.Size = new System.Drawing.Size(100, 34);
            this.bt_keycode.TabIndex = 13;
            this.bt_keycode.Text = "Get Key Code";
            this.bt_keycode.UseVisualStyleBackColor = false;
            this.bt_keycode.Click += new System.EventHandler(this.bt_keycode_Click);
            // 
            // UCConfigExpert
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.Controls.Add(this.lb_careful);
            this.Controls.Add(this.lb_careful_msg);
            this.Controls.Add(this.tb_keycode);
            this.Controls.Add(this.lb_keycode);
            this.Controls.Add(this.bt_keycode);
            this.Controls.Add(this.tb_config);
            this.Name = "UCConfigExpert";
            this.Load += new System.EventHandler(this.UCConfigExpert_Load);
            this.Controls.SetChildIndex(this.tb_config, 0);
            this.Controls.SetChildIndex(this.bt_keycode, 0);
            this.Controls.SetChildIndex(this.lb_keycode, 0);
            this.Controls.SetChildIndex(this.tb_keycode, 0);
            this.Controls.SetChildIndex(this.lb_careful_msg, 0);
            this.Controls.SetChildIndex(this.lb_careful, 0);
            this.Controls.SetChildIndex(this.bt_undo, 0);
            this.Controls.SetChildIndex(this.bt_apply, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

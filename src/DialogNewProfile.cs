using System;
using System.Drawing;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// Asks which template a new profile starts from: 0 default, 1 medium, 2 strong, 3 classic, 4
    /// the stick values of a 1.X installation, which are entered here.
    /// </summary>
    public class DialogNewProfile : DialogBase
    {
        private RadioButton[] rb_choices;
        private Label lb_title_v1;
        private Label lb_v1;
        private Label lb_strafes;
        private Label lb_diag_up;
        private Label lb_diag_down;
        public NumericUpDown nup_strafes;
        public NumericUpDown nup_diag_up;
        public NumericUpDown nup_diag_down;
        private gui_controls.RoundButton bt_cancel;
        private gui_controls.RoundButton bt_next;

        public DialogNewProfile()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pn_container.SuspendLayout();
            this.SuspendLayout();

            this.rb_choices = new RadioButton[5];
            for (int i = 0; i < rb_choices.Length; i++)
            {
                this.rb_choices[i] = new RadioButton();
                this.rb_choices[i].Location = new Point(20, 10 + i * 24);
                this.rb_choices[i].Name = "rb_choice_" + i;
                this.rb_choices[i].Size = new Size(280, 22);
                this.rb_choices[i].TabIndex = i;
                this.rb_choices[i].CheckedChanged += new EventHandler(this.rb_choice_CheckedChanged);
            }

            this.lb_title_v1 = V1Label("lb_title_v1", 134, 300);
            this.lb_title_v1.Font = new Font(this.Font, FontStyle.Bold);
            this.lb_v1 = V1Label("lb_v1", 154, 300);
            this.lb_strafes = V1Label("lb_strafes", 180, 140);
            this.lb_diag_up = V1Label("lb_diag_up", 206, 140);
            this.lb_diag_down = V1Label("lb_diag_down", 232, 140);
            this.nup_strafes = V1Field("nup_strafes", 178);
            this.nup_diag_up = V1Field("nup_diag_up", 204);
            this.nup_diag_down = V1Field("nup_diag_down", 230);

            this.bt_cancel = new gui_controls.RoundButton();
            this.bt_cancel.Cursor = Cursors.Hand;
            this.bt_cancel.DialogResult = DialogResult.Cancel;
            this.bt_cancel.Location = new Point(154, 262);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new Size(75, 29);
            this.bt_cancel.TabIndex = 11;
            this.bt_next = new gui_controls.RoundButton();
            this.bt_next.Cursor = Cursors.Hand;
            this.bt_next.DialogResult = DialogResult.OK;
            this.bt_next.Location = new Point(235, 262);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new Size(75, 29);
            this.bt_next.TabIndex = 10;

            this.pn_container.Controls.AddRange(this.rb_choices);
            this.pn_container.Controls.AddRange(new Control[] { lb_title_v1, lb_v1, lb_strafes, lb_diag_up, lb_diag_down, nup_strafes, nup_diag_up, nup_diag_down, bt_cancel, bt_next });

            this.AcceptButton = this.bt_next;
            this.CancelButton = this.bt_cancel;
            this.ClientSize = new Size(322, 330);
            this.pn_container.Size = new Size(322, 300);
            this.Name = "DialogNewProfile";
            this.Text = "New Profile";
            this.pn_container.ResumeLayout(false);
            this.ResumeLayout(false);
            this.rb_choices[0].Checked = true;
            SetV1Visible(false);
        }

        private static Label V1Label(string name, int y, int width)
        {
            return new Label { Name = name, Location = new Point(20, y), Size = new Size(width, 20), TextAlign = ContentAlignment.MiddleLeft };
        }

        private static NumericUpDown V1Field(string name, int y)
        {
            return new NumericUpDown { Name = name, Location = new Point(170, y), Size = new Size(120, 20), Minimum = short.MinValue, Maximum = short.MaxValue };
        }

        public override void SetColorMode()
        {
            base.SetColorMode();

            foreach (Control c in pn_container.Controls)
            {
                if (c is Label || c is RadioButton)
                    c.ForeColor = MForm.cm_foreground[MForm.colorMode];
            }
            K2XColor.SetColor_NavButton(MForm, ref bt_cancel);
            K2XColor.SetColor_NavButton(MForm, ref bt_next);
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();

            RightToLeft rtl = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            DialogNewProfileText text = MForm.K2XLang.DialogNewProfileText;
            this.Text = text.lb_title;
            string[] choices = { text.choice_0, text.choice_1, text.choice_2, text.choice_3, text.choice_4 };
            for (int i = 0; i < rb_choices.Length; i++)
            {
                rb_choices[i].Text = choices[i];
                rb_choices[i].RightToLeft = rtl;
            }
            lb_title_v1.Text = text.lb_title_v1;
            lb_v1.Text = text.lb_v1;
            lb_strafes.Text = text.lb_strafes;
            lb_diag_up.Text = MForm.K2XLang.genericText.Diag_up;
            lb_diag_down.Text = MForm.K2XLang.genericText.Diag_down;
            foreach (Control c in new Control[] { lb_title_v1, lb_v1, lb_strafes, lb_diag_up, lb_diag_down })
                c.RightToLeft = rtl;

            bt_cancel.Text = MForm.K2XLang.genericText.Cancel;
            bt_cancel.RightToLeft = rtl;
            bt_next.Text = MForm.K2XLang.genericText.Next;
            bt_next.RightToLeft = rtl;
        }

        private void SetV1Visible(bool visible)
        {
            foreach (Control c in new Control[] { lb_title_v1, lb_v1, lb_strafes, lb_diag_up, lb_diag_down, nup_strafes, nup_diag_up, nup_diag_down })
                c.Visible = visible;
        }

        private void rb_choice_CheckedChanged(object sender, EventArgs e)
        {
            SetV1Visible(rb_choices[4].Checked);
        }

        public int GetResultSelectedIndex()
        {
            return Array.FindIndex(rb_choices, rb => rb.Checked);
        }
    }
}

/*
 * Lets the user pick one of five starting templates for a new profile, and shows three numeric
 * fields only while the last choice is checked. The first button starts checked and all five share
 * one CheckedChanged handler. After the dialog closes, the caller reads the choice from
 * GetResultSelectedIndex and the entered values from the public nup_strafes, nup_diag_up and
 * nup_diag_down fields. Colors and texts come from MForm through the SetColorMode and
 * SetLanguageMode overrides.
 */
using System;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// Asks which template a new profile starts from: 0 default, 1 medium, 2 strong, 3 classic, 4
    /// the stick values of a 1.X installation, which are entered here.
    /// </summary>
    public partial class DialogNewProfile : DialogBase
    {
        /// <summary>
        /// Buttons in choice order, so a button's position here is the index GetResultSelectedIndex
        /// reports.
        /// </summary>
        private RadioButton[] rb_choices;

        public DialogNewProfile()
        {
            InitializeComponent();

            this.rb_choices = new RadioButton[] { rb_choice_0, rb_choice_1, rb_choice_2, rb_choice_3, rb_choice_4 };
        }

        private void DialogNewProfile_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The base runs first, then each radio button and label takes the foreground color of the
        /// current color mode; the two navigation buttons are styled through K2XColor.
        /// </summary>
        public override void SetColorMode()
        {
            base.SetColorMode();

            rb_choice_0.ForeColor = MForm.cm_foreground[MForm.colorMode];
            rb_choice_1.ForeColor = MForm.cm_foreground[MForm.colorMode];
            rb_choice_2.ForeColor = MForm.cm_foreground[MForm.colorMode];
            rb_choice_3.ForeColor = MForm.cm_foreground[MForm.colorMode];
            rb_choice_4.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_title_v1.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_v1.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_strafes.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_diag_up.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_diag_down.ForeColor = MForm.cm_foreground[MForm.colorMode];
            K2XColor.SetColor_NavButton(MForm, ref bt_cancel);
            K2XColor.SetColor_NavButton(MForm, ref bt_next);
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();

            // Every caption follows the language's reading direction; the diagonal labels and the
            // buttons use the shared generic texts.
            RightToLeft rtl = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            DialogNewProfileText text = MForm.K2XLang.DialogNewProfileText;
            this.Text = text.lb_title;
            rb_choice_0.Text = text.choice_0;
            rb_choice_0.RightToLeft = rtl;
            rb_choice_1.Text = text.choice_1;
            rb_choice_1.RightToLeft = rtl;
            rb_choice_2.Text = text.choice_2;
            rb_choice_2.RightToLeft = rtl;
            rb_choice_3.Text = text.choice_3;
            rb_choice_3.RightToLeft = rtl;
            rb_choice_4.Text = text.choice_4;
            rb_choice_4.RightToLeft = rtl;
            lb_title_v1.Text = text.lb_title_v1;
            lb_title_v1.RightToLeft = rtl;
            lb_v1.Text = text.lb_v1;
            lb_v1.RightToLeft = rtl;
            lb_strafes.Text = text.lb_strafes;
            lb_strafes.RightToLeft = rtl;
            lb_diag_up.Text = MForm.K2XLang.genericText.Diag_up;
            lb_diag_up.RightToLeft = rtl;
            lb_diag_down.Text = MForm.K2XLang.genericText.Diag_down;
            lb_diag_down.RightToLeft = rtl;

            bt_cancel.Text = MForm.K2XLang.genericText.Cancel;
            bt_cancel.RightToLeft = rtl;
            bt_next.Text = MForm.K2XLang.genericText.Next;
            bt_next.RightToLeft = rtl;
        }

        /// <summary>
        /// The 1.X values are asked for only when their import is the choice.
        /// </summary>
        private void rb_choice_CheckedChanged(object sender, EventArgs e)
        {
            // Switching buttons raises CheckedChanged twice, once for the button turned off and
            // once for the one turned on. Reading rb_choice_4 rather than the sender gives the
            // same result on both calls.
            bool visible = rb_choice_4.Checked;
            lb_title_v1.Visible = visible;
            lb_v1.Visible = visible;
            lb_strafes.Visible = visible;
            lb_diag_up.Visible = visible;
            lb_diag_down.Visible = visible;
            nup_strafes.Visible = visible;
            nup_diag_up.Visible = visible;
            nup_diag_down.Visible = visible;
        }

        public int GetResultSelectedIndex()
        {
            // Returns 0 to 4. FindIndex would give -1 only if no button were checked, but the
            // first starts checked and checking another unchecks the rest.
            return Array.FindIndex(rb_choices, rb => rb.Checked);
        }
    }
}

/*
 * Lets the user pick a trigger strength on a 0–255 slider and shows it as a percentage, with
 * colors and button text taken from the main form's current modes. Callers seed the slider with
 * SetTriggerValue and read it back with GetTriggerValue once the dialog closes through Next (OK)
 * or Cancel.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    public partial class DialogTriggerStrength : DialogBase
    {
        public DialogTriggerStrength()
        {
            InitializeComponent();
        }

        private void DialogTriggerStrength_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the base first, then colors the label, slider ticks and both navigation buttons
        /// from the palette selected by MForm.colorMode.
        /// </summary>
        public override void SetColorMode()
        {
            base.SetColorMode();

            lb_strength.ForeColor = MForm.cm_foreground[MForm.colorMode];
            sl_strength.TickColor = MForm.cm_foreground_non_selected[MForm.colorMode];

            K2XColor.SetColor_NavButton(MForm, ref bt_cancel);
            K2XColor.SetColor_NavButton(MForm, ref bt_next);
        }

        public override void SetFontMode()
        {
            base.SetFontMode();
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();

            this.Text = MForm.K2XLang.DialogTriggerText.lb_title;

            bt_cancel.Text = MForm.K2XLang.genericText.Cancel;
            bt_cancel.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            bt_next.Text = MForm.K2XLang.genericText.Next;
            bt_next.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            
        }

        private void sl_strength_ValueChanged(object sender, EventArgs e)
        {
            // Scales the 0–255 range to percent, so 128 gives 128 / 255 * 100 = 50.20.
            float percent = ((float)sl_strength.Value / 255f) * 100f;
            // The en-US number format keeps a period as decimal separator in every user culture;
            // 255 shows "100.00%".
            lb_strength.Text = percent.ToString("0.00", new System.Globalization.CultureInfo("en-US").NumberFormat) + "%";
        }

        public uint GetTriggerValue()
        {
            return (uint)sl_strength.Value;
        }

        public void SetTriggerValue(uint strength)
        {
            sl_strength.Value = strength;
        }
    }
}

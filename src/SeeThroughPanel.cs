using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// A panel that paints nothing, so what lies under it stays visible, while it still takes the
    /// mouse from the controls beneath.
    /// </summary>
    public class SeeThroughPanel : Panel
    {
        private const int WS_EX_TRANSPARENT = 0x20;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TRANSPARENT;
                return cp;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}

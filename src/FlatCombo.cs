/*
 * Draws a one-pixel frame in BorderColor over a standard combo box after each of its paints.
 */
using System.Drawing;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// A ComboBox whose frame is drawn as a flat line in BorderColor.
    /// </summary>
    public class FlatCombo : ComboBox
    {
        private const int WM_PAINT = 0x000F;

        /// <summary>
        /// Gray until BorderColor is set.
        /// </summary>
        private Color borderColor = Color.Gray;

        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                // Invalidate asks for a repaint, so a new colour shows at once.
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            // The frame is drawn after the default paint, so it lies on top of the box's own
            // border.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                // Width - 1 and Height - 1 keep the right and bottom lines inside the control: a
                // 100 by 21 box gets a frame from 0,0 to 99,20.
                using (Graphics g = CreateGraphics())
                using (Pen p = new Pen(borderColor))
                    g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}

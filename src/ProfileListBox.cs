using System;
using System.Drawing;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// The profile list: 26-px rows, each with a radio icon at its left, bmp_activated_profile on
    /// the row named activated_profile and bmp_non_activated_profile on the others. A click on a
    /// row selects it; a click on its icon, or a double-click, activates it and raises
    /// SelectedProfileChanged. A selection the code sets raises nothing.
    /// </summary>
    public class ProfileListBox : ListBox
    {
        private const int ROW_HEIGHT = 26;
        private const int ICON_AREA = 26;

        public string activated_profile = string.Empty;
        public Bitmap bmp_activated_profile;
        public Bitmap bmp_non_activated_profile;

        public event EventHandler SelectedProfileChanged;

        public ProfileListBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = ROW_HEIGHT;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
                return;

            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            using (SolidBrush back = new SolidBrush(selected ? ControlPaint.Dark(BackColor, 0.05f) : BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);

            string name = Items[e.Index].ToString();
            Bitmap icon = (name == activated_profile) ? bmp_activated_profile : bmp_non_activated_profile;
            if (icon != null)
                e.Graphics.DrawImage(icon, e.Bounds.X + (ICON_AREA - icon.Width) / 2, e.Bounds.Y + (e.Bounds.Height - icon.Height) / 2, icon.Width, icon.Height);

            Rectangle text = new Rectangle(e.Bounds.X + ICON_AREA, e.Bounds.Y, e.Bounds.Width - ICON_AREA, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, name, Font, text, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int index = IndexFromPoint(e.Location);
            if (e.Button == MouseButtons.Left && index != -1 && e.X < ICON_AREA)
                Activate(index);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int index = IndexFromPoint(e.Location);
            // A double-click on the icon was already taken by its first click.
            if (e.Button == MouseButtons.Left && index != -1 && e.X >= ICON_AREA)
                Activate(index);
        }

        private void Activate(int index)
        {
            SelectedIndex = index;
            SelectedProfileChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

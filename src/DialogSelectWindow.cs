/*
 * Fills a list with one row per top-level window that Windows enumerates, showing its title, class
 * name and the executable file name of its process. OnLoad rebuilds the list after the base load.
 * OK is enabled only while exactly one row is selected, and a double-click closes the dialog with
 * OK under that same rule. The caller then reads the picked row through GetValues.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// Lists the top-level windows with their title, class and the file name of the process that
    /// owns them; OK hands back the one the user picked.
    /// </summary>
    public partial class DialogSelectWindow : DialogBase
    {
        public DialogSelectWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// base.OnLoad raises the Load event before the list is filled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DialogSelectWindow_Load2();
        }

        private void DialogSelectWindow_Load(object sender, EventArgs e)
        {

        }

        private void DialogSelectWindow_Load2()
        {
            // Cleared first so that each load starts from an empty list.
            lv_windows.Items.Clear();
            // The callback returns true so that enumeration continues over every window. Nothing
            // is filtered, so untitled windows appear with an empty Title.
            WinAPI.EnumWindows((hWnd, lParam) =>
            {
                // Longer titles and class names are cut to fit the 256-character buffers.
                StringBuilder title = new StringBuilder(256);
                StringBuilder class_name = new StringBuilder(256);
                WinAPI.GetWindowText(hWnd, title, title.Capacity);
                WinAPI.GetClassName(hWnd, class_name, class_name.Capacity);
                WinAPI.GetWindowThreadProcessId(hWnd, out uint pid);
                lv_windows.Items.Add(new ListViewItem(new[] { title.ToString(), class_name.ToString(), ProcessFileName(pid) }));
                return true;
            }, IntPtr.Zero);
        }

        private static string ProcessFileName(uint pid)
        {
            try
            {
                // Reading MainModule can fail, for example when the process has exited or cannot
                // be inspected. Any failure gives an empty file name instead of ending the
                // enumeration.
                using (Process p = Process.GetProcessById((int)pid))
                    return System.IO.Path.GetFileName(p.MainModule.FileName);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public override void SetColorMode()
        {
            base.SetColorMode();
            lv_windows.BackColor = MForm.cm_background[MForm.colorMode];
            lv_windows.ForeColor = MForm.cm_foreground[MForm.colorMode];
            K2XColor.SetColor_NavButton(MForm, ref bt_cancel);
            K2XColor.SetColor_NavButton(MForm, ref bt_ok);
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();
            RightToLeft rtl = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            this.Text = MForm.K2XLang.DialogSelectWindowText.lb_title;
            ch_title.Text = MForm.K2XLang.DialogConfineToWindowText.tb_auto_title;
            ch_class.Text = MForm.K2XLang.DialogConfineToWindowText.tb_auto_class;
            ch_filename.Text = MForm.K2XLang.DialogConfineToWindowText.tb_auto_filename;
            lv_windows.RightToLeft = rtl;
            bt_cancel.Text = MForm.K2XLang.genericText.Cancel;
            bt_cancel.RightToLeft = rtl;
            bt_ok.Text = MForm.K2XLang.genericText.Ok;
            bt_ok.RightToLeft = rtl;
        }

        private void lv_windows_SelectedIndexChanged(object sender, EventArgs e)
        {
            bt_ok.Enabled = (lv_windows.SelectedItems.Count == 1);
        }

        private void lv_windows_DoubleClick(object sender, EventArgs e)
        {
            if (bt_ok.Enabled)
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The title, class and file name of the window picked.
        /// </summary>
        public void GetValues(ref string title, ref string class_name, ref string filename)
        {
            // Expects exactly one selected row, as after closing with OK; with none selected,
            // SelectedItems[0] throws. Sub-item indexes follow the order in which the row was
            // filled at load.
            ListViewItem item = lv_windows.SelectedItems[0];
            title = item.SubItems[0].Text;
            class_name = item.SubItems[1].Text;
            filename = item.SubItems[2].Text;
        }
    }
}

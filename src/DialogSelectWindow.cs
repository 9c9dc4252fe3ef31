using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// Lists the top-level windows with their title, class and the file name of the process that
    /// owns them; OK hands back the one the user picked.
    /// </summary>
    public class DialogSelectWindow : DialogBase
    {
        private ListView lv_windows;
        private gui_controls.RoundButton bt_cancel;
        private gui_controls.RoundButton bt_ok;

        public DialogSelectWindow()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pn_container.SuspendLayout();
            this.SuspendLayout();

            this.lv_windows = new ListView();
            this.lv_windows.FullRowSelect = true;
            this.lv_windows.HideSelection = false;
            this.lv_windows.Location = new Point(10, 8);
            this.lv_windows.MultiSelect = false;
            this.lv_windows.Name = "lv_windows";
            this.lv_windows.Size = new Size(471, 180);
            this.lv_windows.View = View.Details;
            this.lv_windows.Columns.Add("Title", 200);
            this.lv_windows.Columns.Add("Class", 140);
            this.lv_windows.Columns.Add("File", 120);
            this.lv_windows.SelectedIndexChanged += (s, e) => this.bt_ok.Enabled = this.lv_windows.SelectedItems.Count == 1;
            this.lv_windows.DoubleClick += (s, e) => { if (this.bt_ok.Enabled) this.DialogResult = DialogResult.OK; };

            this.bt_cancel = new gui_controls.RoundButton();
            this.bt_cancel.Cursor = Cursors.Hand;
            this.bt_cancel.DialogResult = DialogResult.Cancel;
            this.bt_cancel.Location = new Point(325, 196);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new Size(75, 29);
            this.bt_ok = new gui_controls.RoundButton();
            this.bt_ok.Cursor = Cursors.Hand;
            this.bt_ok.DialogResult = DialogResult.OK;
            this.bt_ok.Enabled = false;
            this.bt_ok.Location = new Point(406, 196);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new Size(75, 29);

            this.pn_container.Controls.Add(this.lv_windows);
            this.pn_container.Controls.Add(this.bt_cancel);
            this.pn_container.Controls.Add(this.bt_ok);
            this.CancelButton = this.bt_cancel;
            this.ClientSize = new Size(491, 262);
            this.pn_container.Size = new Size(491, 232);
            this.Name = "DialogSelectWindow";
            this.Text = "Select Window";
            this.pn_container.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FillWindows();
        }

        private void FillWindows()
        {
            lv_windows.Items.Clear();
            WinAPI.EnumWindows((hWnd, lParam) =>
            {
                StringBuilder title = new StringBuilder(256);
                StringBuilder classs = new StringBuilder(256);
                WinAPI.GetWindowText(hWnd, title, title.Capacity);
                WinAPI.GetClassName(hWnd, classs, classs.Capacity);
                WinAPI.GetWindowThreadProcessId(hWnd, out uint pid);
                lv_windows.Items.Add(new ListViewItem(new[] { title.ToString(), classs.ToString(), ProcessFileName(pid) }));
                return true;
            }, IntPtr.Zero);
        }

        private static string ProcessFileName(uint pid)
        {
            try
            {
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
            lv_windows.Columns[0].Text = MForm.K2XLang.DialogConfineToWindowText.tb_auto_title;
            lv_windows.Columns[1].Text = MForm.K2XLang.DialogConfineToWindowText.tb_auto_class;
            lv_windows.Columns[2].Text = MForm.K2XLang.DialogConfineToWindowText.tb_auto_filename;
            lv_windows.RightToLeft = rtl;
            bt_cancel.Text = MForm.K2XLang.genericText.Cancel;
            bt_cancel.RightToLeft = rtl;
            bt_ok.Text = MForm.K2XLang.genericText.Ok;
            bt_ok.RightToLeft = rtl;
        }

        /// <summary>
        /// The title, class and file name of the window picked.
        /// </summary>
        public void GetValues(ref string title, ref string classs, ref string filename)
        {
            ListViewItem item = lv_windows.SelectedItems[0];
            title = item.SubItems[0].Text;
            classs = item.SubItems[1].Text;
            filename = item.SubItems[2].Text;
        }
    }
}

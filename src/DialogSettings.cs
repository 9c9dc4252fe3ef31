using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using gui_controls;

namespace keys2xinput_gui
{
    /// <summary>
    /// The program's own settings, each stored in the registry as soon as it changes: start as
    /// administrator, the hotkey and its sound, the update and news checks, and the language.
    /// </summary>
    public class DialogSettings : DialogBase
    {
        private ToolTip info_tooltip = new ToolTip();
        private Label lb_admin, lb_sound, lb_hotkey, lb_updates, lb_news_updates, lb_language;
        private ToggleSwitch ts_admin, ts_sound, ts_updates, ts_news_updates;
        private RoundButton bt_hotkey, bt_check;
        private FlatCombo cb_language;

        public DialogSettings()
        {
            InitializeComponent();
            this.Disposed += (s, e) => info_tooltip.Dispose();
        }

        private void InitializeComponent()
        {
            this.pn_container.SuspendLayout();
            this.SuspendLayout();

            lb_admin = Row("lb_admin", 12, ts_admin = new ToggleSwitch { Name = "ts_admin", Size = new Size(52, 21) });
            lb_sound = Row("lb_sound", 42, ts_sound = new ToggleSwitch { Name = "ts_sound", Size = new Size(52, 21) });
            lb_hotkey = Row("lb_hotkey", 72, bt_hotkey = new RoundButton { Name = "bt_hotkey", Size = new Size(150, 24), Cursor = Cursors.Hand });
            lb_updates = Row("lb_updates", 104, ts_updates = new ToggleSwitch { Name = "ts_updates", Size = new Size(52, 21) });
            bt_check = new RoundButton { Name = "bt_check", Location = new Point(250, 102), Size = new Size(110, 24), Cursor = Cursors.Hand };
            this.pn_container.Controls.Add(bt_check);
            lb_news_updates = Row("lb_news_updates", 134, ts_news_updates = new ToggleSwitch { Name = "ts_news_updates", Size = new Size(52, 21) });
            lb_language = Row("lb_language", 164, cb_language = new FlatCombo { Name = "cb_language", Size = new Size(80, 21), DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat });

            foreach (ToggleSwitch ts in new[] { ts_admin, ts_sound, ts_updates, ts_news_updates })
            {
                ts.Cursor = Cursors.Hand;
                ts.checkedKnobColor = Color.Coral;
            }

            this.ClientSize = new Size(380, 232);
            this.pn_container.Size = new Size(380, 202);
            this.Name = "DialogSettings";
            this.Text = "Settings";
            this.pn_container.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Label Row(string name, int y, Control control)
        {
            Label lb = new Label { Name = name, Location = new Point(16, y + 3), Size = new Size(170, 18), AutoEllipsis = true };
            control.Location = new Point(190, y);
            this.pn_container.Controls.Add(lb);
            this.pn_container.Controls.Add(control);
            return lb;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ts_admin.Checked = K2XRegistry.GetRunAsAdminValue();
            ts_sound.Checked = K2XRegistry.GetHotKeySound();
            string id = "";
            bool bAutoUpdate = true;
            long lastUpdateCheck = 0, updateInterval = 0;
            string uinst_version = "";
            K2XRegistry.GetUpdateVars(ref id, ref bAutoUpdate, ref lastUpdateCheck, ref updateInterval, ref uinst_version);
            ts_updates.Checked = bAutoUpdate;
            ts_news_updates.Checked = K2XRegistry.GetNewsAutoUpdate();
            ShowHotKey();

            cb_language.Items.AddRange(MForm.lang_supported.Distinct().ToArray());
            cb_language.SelectedItem = MForm.K2XLang.ISO_639_1;

            ts_admin.CheckedChanged += ts_admin_CheckedChanged;
            ts_sound.CheckedChanged += (s, ev) => K2XRegistry.SetHotKeySound(ts_sound.Checked);
            ts_updates.CheckedChanged += (s, ev) => K2XRegistry.SetAutoUpdate(ts_updates.Checked);
            ts_news_updates.CheckedChanged += (s, ev) => K2XRegistry.SetNewsAutoUpdate(ts_news_updates.Checked);
            bt_hotkey.Click += bt_hotkey_Click;
            bt_check.Click += (s, ev) => MForm.CheckForUpdateNow();
            cb_language.SelectedIndexChanged += (s, ev) => MForm.SetLanguage((string)cb_language.SelectedItem);
        }

        public override void SetColorMode()
        {
            base.SetColorMode();
            foreach (Label lb in new[] { lb_admin, lb_sound, lb_hotkey, lb_updates, lb_news_updates, lb_language })
                lb.ForeColor = MForm.cm_foreground[MForm.colorMode];
            K2XColor.SetColor_BindButton(MForm, ref bt_hotkey);
            K2XColor.SetColor_NavButton(MForm, ref bt_check);
            K2XColor.SetColor_ComboBox(MForm, ref cb_language);
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();
            DialogSettingsText t = MForm.K2XLang.DialogSettingsText;
            RightToLeft rtl = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            this.Text = t.lb_title;
            lb_admin.Text = t.lb_admin;
            lb_sound.Text = t.lb_sound;
            lb_hotkey.Text = t.bt_hotkey;
            lb_updates.Text = t.lb_updates;
            lb_news_updates.Text = t.lb_news_updates;
            lb_language.Text = t.lb_language;
            bt_check.Text = t.bt_check;
            foreach (Control c in pn_container.Controls)
                c.RightToLeft = rtl;
            info_tooltip.SetToolTip(lb_admin, t.tooltip_start_as_admin);
            info_tooltip.SetToolTip(lb_hotkey, t.tooltip_hotkey);
            info_tooltip.SetToolTip(bt_hotkey, t.tooltip_hotkey);
        }

        private void ShowHotKey()
        {
            int hotkeyMod = 0, hotkey = 0;
            K2XRegistry.GetHotKeyValues(ref hotkeyMod, ref hotkey);
            bt_hotkey.Text = K2XCommon.GetKeyDescription((byte)hotkey);
        }

        private void ts_admin_CheckedChanged(object sender, EventArgs e)
        {
            K2XRegistry.SetRunAsAdminValue(ts_admin.Checked);
            // Rights the program already has stay until it is restarted.
            if (!ts_admin.Checked && K2XCommon.AreWeRunningAsAdmin())
                MessageBox.Show(this, MForm.K2XLang.DialogSettingsText.msg_admin_drop, MForm.K2XLang.genericText.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void bt_hotkey_Click(object sender, EventArgs e)
        {
            using (DialogChangeHotKey dialog = new DialogChangeHotKey { MForm = this.MForm })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                K2XRegistry.SetHotKeyValues(dialog.hotkeyMod, dialog.hotkey);
            }
            ShowHotKey();
        }
    }
}

/*
 * Shows the program's settings and writes each change straight back through K2XRegistry.
 * DialogSettings_Load2 fills the controls from the registry while their change handlers are
 * detached, then reattaches them, so each later toggle or language choice is stored by its own
 * handler. Colours and texts come from the owning MForm through the SetColorMode and
 * SetLanguageMode overrides. The hotkey is edited in a separate DialogChangeHotKey and shown again
 * from the registry once stored.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// The program's own settings, each stored in the registry as soon as it changes: start as
    /// administrator, the hotkey and its sound, the update and news checks, and the language.
    /// </summary>
    public partial class DialogSettings : DialogBase
    {
        /// <summary>
        /// Balloon tooltip for the admin and hotkey rows; its texts are set in SetLanguageMode, so
        /// they follow the current language.
        /// </summary>
        private ToolTip info_tooltip = new ToolTip();

        public DialogSettings()
        {
            InitializeComponent();

            // The four switches draw their knob in coral when on.
            ts_admin.checkedKnobColor = Color.Coral;
            ts_sound.checkedKnobColor = Color.Coral;
            ts_updates.checkedKnobColor = Color.Coral;
            ts_news_updates.checkedKnobColor = Color.Coral;

            // The tooltip is created by this dialog rather than the designer container, so it is
            // disposed here.
            this.Disposed += new EventHandler(DialogSettings_Disposed);

            // Tooltips appear 200 ms after the pointer rests on a control, and again 200 ms after
            // it moves on to the next one.
            info_tooltip.InitialDelay = 200;
            info_tooltip.ReshowDelay = 200;
            info_tooltip.IsBalloon = true;
        }

        private void DialogSettings_Disposed(object sender, EventArgs e)
        {
            info_tooltip.Dispose();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Filling the controls waits until after base.OnLoad.
            DialogSettings_Load2();
        }

        private void DialogSettings_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The stored settings are shown with the handlers detached, so showing them stores nothing.
        /// </summary>
        private void DialogSettings_Load2()
        {
            ts_admin.CheckedChanged -= ts_admin_CheckedChanged;
            ts_sound.CheckedChanged -= ts_sound_CheckedChanged;
            ts_updates.CheckedChanged -= ts_updates_CheckedChanged;
            ts_news_updates.CheckedChanged -= ts_news_updates_CheckedChanged;
            cb_language.SelectedIndexChanged -= cb_language_SelectedIndexChanged;

            ts_admin.Checked = K2XRegistry.GetRunAsAdminValue();
            ts_sound.Checked = K2XRegistry.GetHotKeySound();
            // GetUpdateVars fills several update values, but this dialog shows only bAutoUpdate.
            string id = "";
            bool bAutoUpdate = true;
            long lastUpdateCheck = 0, updateInterval = 0;
            string uinst_version = "";
            K2XRegistry.GetUpdateVars(ref id, ref bAutoUpdate, ref lastUpdateCheck, ref updateInterval, ref uinst_version);
            ts_updates.Checked = bAutoUpdate;
            ts_news_updates.Checked = K2XRegistry.GetNewsAutoUpdate();
            ShowHotKey();

            // Distinct drops repeated codes, so each language is listed once; the current language
            // code is then preselected.
            cb_language.Items.AddRange(MForm.lang_supported.Distinct().ToArray());
            cb_language.SelectedItem = MForm.K2XLang.ISO_639_1;

            ts_admin.CheckedChanged += ts_admin_CheckedChanged;
            ts_sound.CheckedChanged += ts_sound_CheckedChanged;
            ts_updates.CheckedChanged += ts_updates_CheckedChanged;
            ts_news_updates.CheckedChanged += ts_news_updates_CheckedChanged;
            cb_language.SelectedIndexChanged += cb_language_SelectedIndexChanged;
        }

        public override void SetColorMode()
        {
            base.SetColorMode();
            // Labels take the foreground of the current colour mode, while the buttons and the
            // combo box are styled by the K2XColor helpers.
            lb_admin.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_sound.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_hotkey.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_updates.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_news_updates.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_language.ForeColor = MForm.cm_foreground[MForm.colorMode];
            K2XColor.SetColor_BindButton(MForm, ref bt_hotkey);
            K2XColor.SetColor_NavButton(MForm, ref bt_check);
            K2XColor.SetColor_ComboBox(MForm, ref cb_language);
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();
            DialogSettingsText t = MForm.K2XLang.DialogSettingsText;
            // One right-to-left value is given to every label and its control, so each row mirrors
            // as a whole.
            RightToLeft rtl = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            this.Text = t.lb_title;
            lb_admin.Text = t.lb_admin;
            lb_sound.Text = t.lb_sound;
            lb_hotkey.Text = t.bt_hotkey;
            lb_updates.Text = t.lb_updates;
            lb_news_updates.Text = t.lb_news_updates;
            lb_language.Text = t.lb_language;
            bt_check.Text = t.bt_check;
            lb_admin.RightToLeft = rtl;
            ts_admin.RightToLeft = rtl;
            lb_sound.RightToLeft = rtl;
            ts_sound.RightToLeft = rtl;
            lb_hotkey.RightToLeft = rtl;
            bt_hotkey.RightToLeft = rtl;
            lb_updates.RightToLeft = rtl;
            ts_updates.RightToLeft = rtl;
            bt_check.RightToLeft = rtl;
            lb_news_updates.RightToLeft = rtl;
            ts_news_updates.RightToLeft = rtl;
            lb_language.RightToLeft = rtl;
            cb_language.RightToLeft = rtl;
            // The admin tooltip sits on its label only, the hotkey tooltip on both the label and
            // the button.
            info_tooltip.SetToolTip(lb_admin, t.tooltip_start_as_admin);
            info_tooltip.SetToolTip(lb_hotkey, t.tooltip_hotkey);
            info_tooltip.SetToolTip(bt_hotkey, t.tooltip_hotkey);
        }

        private void ShowHotKey()
        {
            // Only the key is shown: hotkeyMod is read but not part of the text.
            int hotkeyMod = 0, hotkey = 0;
            K2XRegistry.GetHotKeyValues(ref hotkeyMod, ref hotkey);
            // The key code is cast to byte, so only its low 8 bits reach GetKeyDescription; for
            // example 0x141 becomes 0x41.
            bt_hotkey.Text = K2XCommon.GetKeyDescription((byte)hotkey);
        }

        private void ts_admin_CheckedChanged(object sender, EventArgs e)
        {
            // The value is stored before the message, so it is kept whatever the message says.
            K2XRegistry.SetRunAsAdminValue(ts_admin.Checked);
            // Rights the program already has stay until it is restarted.
            if (!ts_admin.Checked && K2XCommon.AreWeRunningAsAdmin())
                MessageBox.Show(this, MForm.K2XLang.DialogSettingsText.msg_admin_drop, MForm.K2XLang.genericText.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ts_sound_CheckedChanged(object sender, EventArgs e)
        {
            K2XRegistry.SetHotKeySound(ts_sound.Checked);
        }

        private void ts_updates_CheckedChanged(object sender, EventArgs e)
        {
            // Turning this off doesn't stop a manual check through bt_check.
            K2XRegistry.SetAutoUpdate(ts_updates.Checked);
        }

        private void ts_news_updates_CheckedChanged(object sender, EventArgs e)
        {
            K2XRegistry.SetNewsAutoUpdate(ts_news_updates.Checked);
        }

        private void bt_check_Click(object sender, EventArgs e)
        {
            // Nothing is stored here; the button only starts a check through the main form.
            MForm.CheckForUpdateNow();
        }

        private void cb_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are the language codes added in DialogSettings_Load2, and the chosen one
            // is handed to the main form as a string.
            MForm.SetLanguage((string)cb_language.SelectedItem);
        }

        private void bt_hotkey_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the using block ends and gets the same MForm as this
            // dialog.
            using (DialogChangeHotKey dialog = new DialogChangeHotKey())
            {
                dialog.MForm = this.MForm;
                // On any result other than OK nothing is stored and the shown key stays as it was.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                K2XRegistry.SetHotKeyValues(dialog.hotkeyMod, dialog.hotkey);
            }
            // The text is read back from the registry, not taken from the dialog, so the button
            // shows what was stored.
            ShowHotKey();
        }
    }
}

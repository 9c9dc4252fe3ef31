/*
 * Edits a hotkey made of a modifier bit mask plus one key. On load, the stored values are read
 * from the registry into the public fields, the three modifier toggles are set to match, and a
 * combined description is shown. Changing a toggle rebuilds the mask. The key button opens a bind
 * dialog to pick a new key. Either change enables the Save button, which closes the dialog with OK
 * while the fields hold the current choice.
 */
namespace keys2xinput_gui {
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
  using gui_controls;

  /// <inheritdoc />
  public class DialogChangeHotKey : DialogBase {
    /// <inheritdoc />
    public DialogChangeHotKey() {
      this.InitializeComponent();

      // This runs after InitializeComponent because the toggles only exist once the designer code
      // has created them.
      this.ts_alt.checkedKnobColor = System.Drawing.Color.Coral;
      this.ts_ctrl.checkedKnobColor = System.Drawing.Color.Coral;
      this.ts_shift.checkedKnobColor = System.Drawing.Color.Coral;
    }

    /// <summary>
    /// Bit mask used throughout this dialog: 1 is Alt, 2 is Ctrl and 4 is Shift. On load, the
    /// registry values replace these defaults.
    /// </summary>
    public int hotkeyMod = K2XCommon.K2X_HOTKEY_MOD_DEFAULT;
    public int hotkey = K2XCommon.K2X_HOTKEY_DEFAULT;

    /// <inheritdoc />
    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      this.DialogChangeHotKey_Load2();
    }

    private void DialogChangeHotKey_Load(System.Object sender, System.EventArgs e) {

    }

    private void DialogChangeHotKey_Load2() {
      // Both fields are passed by ref, so the stored values overwrite the defaults before any
      // control is set from them.
      K2XRegistry.GetHotKeyValues(ref this.hotkeyMod, ref this.hotkey);
      this.bt_hotkey.Text = K2XCommon.GetKeyDescription((byte) this.hotkey);
      // The handlers are detached while the toggles are set from the stored mask. Otherwise each
      // assignment would run ts_CheckedChanged, which enables Save and may force a toggle back on.
      // For example, mask 5 turns Alt and Shift on and Ctrl off.
      this.ts_alt.CheckedChanged -= this.ts_CheckedChanged;
      this.ts_ctrl.CheckedChanged -= this.ts_CheckedChanged;
      this.ts_shift.CheckedChanged -= this.ts_CheckedChanged;
      this.ts_alt.Checked = (this.hotkeyMod & 1) == 1;
      this.ts_ctrl.Checked = (this.hotkeyMod & 2) == 2;
      this.ts_shift.Checked = (this.hotkeyMod & 4) == 4;
      this.ts_alt.CheckedChanged += this.ts_CheckedChanged;
      this.ts_ctrl.CheckedChanged += this.ts_CheckedChanged;
      this.ts_shift.CheckedChanged += this.ts_CheckedChanged;
      this.updateTextHotKey();
    }

    public override void SetColorMode() {
      base.SetColorMode();
      /*Color Labels*/
      this.label1.ForeColor = this.MForm.cm_foreground[this.MForm.colorMode];
      this.label2.ForeColor = this.MForm.cm_foreground[this.MForm.colorMode];
      this.label3.ForeColor = this.MForm.cm_foreground[this.MForm.colorMode];
      this.lb_complete_hotkey.ForeColor = this.MForm.cm_foreground[this.MForm.colorMode];
      /*Color navigation buttons*/
      K2XColor.SetColor_NavButton(this.MForm, ref this.bt_cancel);
      K2XColor.SetColor_NavButton(this.MForm, ref this.bt_save);
      K2XColor.SetColor_BindButton(this.MForm, ref this.bt_hotkey);
    }
    public override void SetFontMode() {
      base.SetFontMode();
    }
    public override void SetLanguageMode() {
      base.SetLanguageMode();
      this.Text = this.MForm.K2XLang.DialogHotKeyText.lb_title;
      
      this.bt_cancel.Text = this.MForm.K2XLang.genericText.Cancel;
      this.bt_cancel.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
      this.bt_save.Text = this.MForm.K2XLang.genericText.Save;
      this.bt_save.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
    }

    /// <summary>
    /// Prefixes are added in the fixed order Alt, Ctrl, Shift. For example, mask 6 gives "CTRL +
    /// SHIFT + " followed by the key description in single quotes.
    /// </summary>
    private void updateTextHotKey() {
      var hotkeyText = "";
      if (this.ts_alt.Checked) { hotkeyText += "ALT + "; }
      if (this.ts_ctrl.Checked) { hotkeyText += "CTRL + "; }
      if (this.ts_shift.Checked) { hotkeyText += "SHIFT + "; }
      hotkeyText += "'" + K2XCommon.GetKeyDescription((byte) this.hotkey) + "'";
      this.lb_complete_hotkey.Text = hotkeyText;
    }

    /// <summary>
    /// The mouse option of the bind dialog is hidden, so only a key can be chosen. On Cancel, the
    /// method returns before touching hotkey, the label or the Save button.
    /// </summary>
    private void bt_hotkey_Click(System.Object sender, EventArgs e) {
      using (var formBind = new DialogChangeBind()) {
        formBind.MForm = this.MForm;
        formBind.cb_mouse.Visible = false;
        if (formBind.ShowDialog(this) == DialogResult.Cancel) { return; }
        this.hotkey = formBind.newKey;
        this.bt_hotkey.Text = K2XCommon.GetKeyDescription((byte) this.hotkey);
      }
      this.updateTextHotKey();
      this.bt_save.Enabled = true;
    }

    /// <summary>
    /// The mask is rebuilt from all three toggles, not from the sender alone, so it always mirrors
    /// what is shown.
    /// </summary>
    private void ts_CheckedChanged(System.Object sender, EventArgs e) {
      this.hotkeyMod = 0;
      if (this.ts_alt.Checked) { this.hotkeyMod |= 1; }
      if (this.ts_ctrl.Checked) { this.hotkeyMod |= 2; }
      if (this.ts_shift.Checked) { this.hotkeyMod |= 4; }
      // If the user switches off the last active modifier, that toggle is turned back on, so at
      // least one modifier toggle stays on.
      if (this.hotkeyMod == 0) { ((ToggleSwitch) sender).Checked = true; }
      this.updateTextHotKey();
      this.bt_save.Enabled = true;
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      // The container holds designer-created components and is disposed only on an explicit
      // Dispose, not from the finalizer.
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Initialize Designer Components

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.bt_cancel = new gui_controls.RoundButton();
      this.bt_save = new gui_controls.RoundButton();
      this.lb_complete_hotkey = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.ts_shift = new keys2xinput_gui.ToggleSwitch();
      this.ts_ctrl = new keys2xinput_gui.ToggleSwitch();
      this.ts_alt = new keys2xinput_gui.ToggleSwitch();
      this.bt_hotkey = new gui_controls.RoundButton();
      this.pn_container.SuspendLayout();
      this.SuspendLayout();
      // 
      // pn_container
      // 
      this.pn_container.Controls.Add(this.lb_complete_hotkey);
      this.pn_container.Controls.Add(this.label3);
      this.pn_container.Controls.Add(this.label2);
      this.pn_container.Controls.Add(this.label1);
      this.pn_container.Controls.Add(this.ts_shift);
      this.pn_container.Controls.Add(this.ts_ctrl);
      this.pn_container.Controls.Add(this.ts_alt);
      this.pn_container.Controls.Add(this.bt_hotkey);
      this.pn_container.Controls.Add(this.bt_cancel);
      this.pn_container.Controls.Add(this.bt_save);
      this.pn_container.Size = new System.Drawing.Size(340, 147);
      // 
      // bt_cancel
      // 
      this.bt_cancel.BackColor = System.Drawing.Color.Transparent;
      this.bt_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.bt_cancel.FlatAppearance.BorderSize = 0;
      this.bt_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.bt_cancel.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.bt_cancel.Location = new System.Drawing.Point(171, 106);
      this.bt_cancel.Name = "bt_cancel";
      this.bt_cancel.Size = new System.Drawing.Size(75, 29);
      this.bt_cancel.TabIndex = 11;
      this.bt_cancel.Text = "Cancel";
      this.bt_cancel.UseVisualStyleBackColor = false;
      // 
      // bt_save
      // 
      this.bt_save.BackColor = System.Drawing.Color.Transparent;
      this.bt_save.Cursor = System.Windows.Forms.Cursors.Hand;
      this.bt_save.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.bt_save.Enabled = false;
      this.bt_save.FlatAppearance.BorderSize = 0;
      this.bt_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.bt_save.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.bt_save.Location = new System.Drawing.Point(252, 106);
      this.bt_save.Name = "bt_save";
      this.bt_save.Size = new System.Drawing.Size(75, 29);
      this.bt_save.TabIndex = 10;
      this.bt_save.Text = "Ok";
      this.bt_save.UseVisualStyleBackColor = false;
      // 
      // lb_complete_hotkey
      // 
      this.lb_complete_hotkey.Location = new System.Drawing.Point(171, 53);
      this.lb_complete_hotkey.Name = "lb_complete_hotkey";
      this.lb_complete_hotkey.Size = new System.Drawing.Size(156, 50);
      this.lb_complete_hotkey.TabIndex = 27;
      this.lb_complete_hotkey.Text = "label5";
      this.lb_complete_hotkey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(25, 79);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(54, 20);
      this.label3.TabIndex = 26;
      this.label3.Text = "Shift";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(25, 54);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(54, 20);
      this.label2.TabIndex = 25;
      this.label2.Text = "Control";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(25, 28);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(54, 20);
      this.label1.TabIndex = 24;
      this.label1.Text = "Alt";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // ts_shift
      // 
      this.ts_shift.BackColor = System.Drawing.Color.Transparent;
      this.ts_shift.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ts_shift.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ts_shift.Location = new System.Drawing.Point(82, 80);
      this.ts_shift.Name = "ts_shift";
      this.ts_shift.Size = new System.Drawing.Size(46, 18);
      this.ts_shift.TabIndex = 23;
      this.ts_shift.UseVisualStyleBackColor = false;
      this.ts_shift.CheckedChanged += new System.EventHandler(this.ts_CheckedChanged);
      // 
      // ts_ctrl
      // 
      this.ts_ctrl.BackColor = System.Drawing.Color.Transparent;
      this.ts_ctrl.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ts_ctrl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ts_ctrl.Location = new System.Drawing.Point(82, 55);
      this.ts_ctrl.Name = "ts_ctrl";
      this.ts_ctrl.Size = new System.Drawing.Size(46, 18);
      this.ts_ctrl.TabIndex = 22;
      this.ts_ctrl.UseVisualStyleBackColor = false;
      this.ts_ctrl.CheckedChanged += new System.EventHandler(this.ts_CheckedChanged);
      // 
      // ts_alt
      // 
      this.ts_alt.BackColor = System.Drawing.Color.Transparent;
      this.ts_alt.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ts_alt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ts_alt.Location = new System.Drawing.Point(82, 30);
      this.ts_alt.Name = "ts_alt";
      this.ts_alt.Size = new System.Drawing.Size(46, 18);
      this.ts_alt.TabIndex = 21;
      this.ts_alt.UseVisualStyleBackColor = false;
      this.ts_alt.CheckedChanged += new System.EventHandler(this.ts_CheckedChanged);
      // 
      // bt_hotkey
      // 
      this.bt_hotkey.BackColor = System.Drawing.Color.Transparent;
      this.bt_hotkey.Cursor = System.Windows.Forms.Cursors.Hand;
      this.bt_hotkey.FlatAppearance.BorderSize = 0;
      this.bt_hotkey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.bt_hotkey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.bt_hotkey.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.bt_hotkey.Location = new System.Drawing.Point(171, 10);
      this.bt_hotkey.Name = "bt_hotkey";
      this.bt_hotkey.Size = new System.Drawing.Size(156, 40);
      this.bt_hotkey.TabIndex = 20;
      this.bt_hotkey.Text = "...";
      this.bt_hotkey.UseVisualStyleBackColor = false;
      this.bt_hotkey.Click += new System.EventHandler(this.bt_hotkey_Click);
      // 
      // DialogChangeHotKey
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.ClientSize = new System.Drawing.Size(340, 177);
      this.Name = "DialogChangeHotKey";
      this.Text = "Change the HotKey";
      this.Load += new System.EventHandler(this.DialogChangeHotKey_Load);
      this.pn_container.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private RoundButton bt_cancel;
    private RoundButton bt_save;
    private Label lb_complete_hotkey;
    private Label label3;
    private Label label2;
    private Label label1;
    private ToggleSwitch ts_shift;
    private ToggleSwitch ts_ctrl;
    private ToggleSwitch ts_alt;
    private RoundButton bt_hotkey;

    #endregion
  }
}

/*
 * Edits the mouse-confinement settings: three toggles packed into a bit mask, four padding values,
 * and window title, class and filename text. A caller fills the dialog with SetValues, shows it,
 * and reads the results back with GetValues. SetValues detaches the change handlers while it
 * writes, so loading values does not count as an edit. After that, any toggle, spin box or text
 * change, or a window picked through DialogSelectWindow, sets bHasChanges, and SetButtons then
 * shows OK and Cancel. The padding panel is visible only while its toggle is on, and the color and
 * language passes restyle the controls from MForm tables.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    public class DialogConfineToWindow : DialogBase
    {
        /// <summary>
        /// Dirty flag. It starts false, so OK and Cancel stay hidden until the user edits
        /// something, and nothing in this class sets it back to false.
        /// </summary>
        private bool bHasChanges;

        public DialogConfineToWindow()
        {
            // The knob colors can only be set after InitializeComponent, because the toggles do
            // not exist before it runs.
            InitializeComponent();

            //set some knob colors
            ts_subtract_resize.checkedKnobColor = Color.Coral;
            ts_use_client_rect.checkedKnobColor = Color.Coral;
            ts_use_padding.checkedKnobColor = Color.Coral;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs after base.OnLoad and usually after SetValues, so the padding panel's
            // visibility matches the toggle state loaded by SetValues.
            DialogConfineMouse_Load2();
        }

        private void DialogConfineMouse_Load(object sender, EventArgs e)
        {

        }

        private void DialogConfineMouse_Load2()
        {
            this.SetButtons();
        }

        //COLOR MODE
        public override void SetColorMode()
        {
            base.SetColorMode();

            // The two section headers use the non-selected foreground. Every other label uses the
            // normal foreground, and all the tables are indexed by MForm.colorMode.
            lb_header_rect.ForeColor = MForm.cm_foreground_non_selected[MForm.colorMode];
            lb_header_auto.ForeColor = MForm.cm_foreground_non_selected[MForm.colorMode];
            lb_client.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_padding.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_border.ForeColor = MForm.cm_foreground[MForm.colorMode];

            lb_bottom.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_top.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_right.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_left.ForeColor = MForm.cm_foreground[MForm.colorMode];

            lb_window_title.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_window_class.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_window_filename.ForeColor = MForm.cm_foreground[MForm.colorMode];
            // The text boxes get both a foreground and a background so they follow the theme
            // instead of keeping default system colors.
            tb_title.ForeColor = MForm.cm_foreground[MForm.colorMode];
            tb_title.BackColor = MForm.cm_background[MForm.colorMode];
            tb_class.ForeColor = MForm.cm_foreground[MForm.colorMode];
            tb_class.BackColor = MForm.cm_background[MForm.colorMode];
            tb_filename.ForeColor = MForm.cm_foreground[MForm.colorMode];
            tb_filename.BackColor = MForm.cm_background[MForm.colorMode];

            //override
            K2XColor.SetColor_NavButton(this.MForm, ref this.bt_cancel);
            K2XColor.SetColor_NavButton(this.MForm, ref this.bt_ok);
            // The select-window button is styled as a bind button, unlike OK and Cancel, which use
            // the nav style.
            K2XColor.SetColor_BindButton(this.MForm, ref this.bt_select_window);
        }

        //FONT_MODE
        public override void SetFontMode()
        {
            // Adds nothing beyond the base font handling.
            base.SetFontMode();
        }

        //LANGUAGE_MODE
        public override void SetLanguageMode()
        {
            base.SetLanguageMode();

            // All strings come from MForm.K2XLang, so this must run after MForm has been assigned.
            this.Text = this.MForm.K2XLang.DialogConfineToWindowText.lb_title;

            this.lb_header_rect.Text = this.MForm.K2XLang.DialogConfineToWindowText.lb_header_rect;
            this.lb_header_auto.Text = this.MForm.K2XLang.DialogConfineToWindowText.lb_header_auto;

            this.bt_cancel.Text = this.MForm.K2XLang.genericText.Cancel;
            // Each localized control also mirrors to RightToLeft when the language's RTL flag is
            // set. The form title and the two headers only get their text.
            this.bt_cancel.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            this.bt_ok.Text = this.MForm.K2XLang.genericText.Ok;
            this.bt_ok.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            this.lb_border.Text = this.MForm.K2XLang.DialogConfineToWindowText.lb_border;
            this.lb_border.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            this.lb_client.Text = this.MForm.K2XLang.DialogConfineToWindowText.lb_client;
            this.lb_client.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            this.lb_padding.Text = this.MForm.K2XLang.DialogConfineToWindowText.lb_padding;
            this.lb_padding.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            // Left and right use the shared generic strings, while top and bottom come from this
            // dialog's own text set.
            this.lb_left.Text = this.MForm.K2XLang.genericText.Left;
            this.lb_left.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            this.lb_right.Text = this.MForm.K2XLang.genericText.Right;
            this.lb_right.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            this.lb_top.Text = this.MForm.K2XLang.DialogConfineToWindowText.lb_top;
            this.lb_top.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            this.lb_bottom.Text = this.MForm.K2XLang.DialogConfineToWindowText.lb_bottom;
            this.lb_bottom.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            this.lb_window_title.Text = this.MForm.K2XLang.DialogConfineToWindowText.tb_auto_title;
            this.lb_window_title.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            this.lb_window_class.Text = this.MForm.K2XLang.DialogConfineToWindowText.tb_auto_class;
            this.lb_window_class.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            this.lb_window_filename.Text = this.MForm.K2XLang.DialogConfineToWindowText.tb_auto_filename;
            this.lb_window_filename.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;

            this.bt_select_window.Text = this.MForm.K2XLang.DialogConfineToWindowText.bt_select_window;
            this.bt_select_window.RightToLeft = this.MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

        /// <summary>
        /// Shows OK and Cancel only once something has changed, and shows the padding spin boxes
        /// only while padding is switched on.
        /// </summary>
        private void SetButtons()
        {
            this.bt_ok.Visible = this.bHasChanges;
            this.bt_cancel.Visible = this.bHasChanges;
            this.pn_padding.Visible = this.ts_use_padding.Checked;
        }

        /// <summary>
        /// Shared by all three toggles. Switching ts_use_padding also shows or hides the padding
        /// panel through SetButtons.
        /// </summary>
        private void ts_CheckedChanged(object sender, EventArgs e)
        {
            this.bHasChanges = true;
            this.SetButtons();
        }

        /// <summary>
        /// Shared by all four padding spin boxes.
        /// </summary>
        private void nud_ValueChanged(object sender, EventArgs e)
        {
            this.bHasChanges = true;
            this.SetButtons();
        }

        /// <summary>
        /// Shared by the title, class and filename boxes, including when bt_select_window_Click
        /// writes into them.
        /// </summary>
        private void tb_TextChanged(object sender, EventArgs e)
        {
            this.bHasChanges = true;
            this.SetButtons();
        }

        /// <summary>
        /// Writes a stored configuration into the controls without marking the dialog changed.
        /// Removing a freshly created EventHandler works because delegates compare equal when they
        /// share target and method.
        /// </summary>
        public void SetValues(uint confine_opt, int pad_left, int pad_right, int pad_top, int pad_bottom, string title, string class_name, string filename)
        {
            //do not trigger events
            ts_subtract_resize.CheckedChanged -= new EventHandler(ts_CheckedChanged);
            ts_use_client_rect.CheckedChanged -= new EventHandler(ts_CheckedChanged); 
            ts_use_padding.CheckedChanged -= new EventHandler(ts_CheckedChanged);
            nud_left.ValueChanged -= new EventHandler(nud_ValueChanged);
            nud_right.ValueChanged -= new EventHandler(nud_ValueChanged);
            nud_top.ValueChanged -= new EventHandler(nud_ValueChanged);
            nud_bottom.ValueChanged -= new EventHandler(nud_ValueChanged);
            tb_title.TextChanged -= new EventHandler(tb_TextChanged);
            tb_class.TextChanged -= new EventHandler(tb_TextChanged);
            tb_filename.TextChanged -= new EventHandler(tb_TextChanged);

            //actual values
            ts_subtract_resize.Checked = (confine_opt & K2XCommon.K2X__CONFINE_MOUSE_OPT__SUBTRACT_BORDER_RESIZE) == K2XCommon.K2X__CONFINE_MOUSE_OPT__SUBTRACT_BORDER_RESIZE;
            ts_use_client_rect.Checked = (confine_opt & K2XCommon.K2X__CONFINE_MOUSE_OPT__USE_CLIENT_RECT) == K2XCommon.K2X__CONFINE_MOUSE_OPT__USE_CLIENT_RECT;
            ts_use_padding.Checked = (confine_opt & K2XCommon.K2X__CONFINE_MOUSE_OPT__USE_PADDING) == K2XCommon.K2X__CONFINE_MOUSE_OPT__USE_PADDING;

            // Assigning NumericUpDown.Value outside Minimum..Maximum throws, so each padding value
            // is clamped first. With the designer bounds of -65535..65535, 70000 becomes 65535 and
            // -70000 becomes -65535.
            if (pad_left < nud_left.Minimum)
                pad_left = (int)nud_left.Minimum;
            else if (pad_left > nud_left.Maximum)
                pad_left = (int)nud_left.Maximum;
            this.nud_left.Value = pad_left;

            if (pad_right < nud_right.Minimum)
                pad_right = (int)nud_right.Minimum;
            else if (pad_right > nud_right.Maximum)
                pad_right = (int)nud_right.Maximum;
            this.nud_right.Value = pad_right;

            if (pad_top < nud_top.Minimum)
                pad_top = (int)nud_top.Minimum;
            else if (pad_top > nud_top.Maximum)
                pad_top = (int)nud_top.Maximum;
            this.nud_top.Value = pad_top;

            if (pad_bottom < nud_bottom.Minimum)
                pad_bottom = (int)nud_bottom.Minimum;
            else if (pad_bottom > nud_bottom.Maximum)
                pad_bottom = (int)nud_bottom.Maximum;
            this.nud_bottom.Value = pad_bottom;

            // These assignments would normally raise TextChanged, but the handlers are detached at
            // this point.
            this.tb_title.Text = title;
            this.tb_class.Text = class_name;
            this.tb_filename.Text = filename;

            //trigger events again
            ts_subtract_resize.CheckedChanged += new EventHandler(ts_CheckedChanged);
            ts_use_client_rect.CheckedChanged += new EventHandler(ts_CheckedChanged);
            ts_use_padding.CheckedChanged += new EventHandler(ts_CheckedChanged);
            nud_left.ValueChanged += new EventHandler(nud_ValueChanged);
            nud_right.ValueChanged += new EventHandler(nud_ValueChanged);
            nud_top.ValueChanged += new EventHandler(nud_ValueChanged);
            nud_bottom.ValueChanged += new EventHandler(nud_ValueChanged);
            tb_title.TextChanged += new EventHandler(tb_TextChanged);
            tb_class.TextChanged += new EventHandler(tb_TextChanged);
            tb_filename.TextChanged += new EventHandler(tb_TextChanged);
        }

        /// <summary>
        /// Reads the current control state back into the caller's variables.
        /// </summary>
        public void GetValues(ref uint confine_opt, ref int pad_left, ref int pad_right, ref int pad_top, ref int pad_bottom, ref string title, ref string class_name, ref string filename)
        {
            // The mask is rebuilt from zero. Any bits in the value given to SetValues beyond these
            // three options are not returned.
            confine_opt = 0;

            if (ts_subtract_resize.Checked)
                confine_opt |= K2XCommon.K2X__CONFINE_MOUSE_OPT__SUBTRACT_BORDER_RESIZE;
            if (ts_use_client_rect.Checked)
                confine_opt |= K2XCommon.K2X__CONFINE_MOUSE_OPT__USE_CLIENT_RECT;
            if (ts_use_padding.Checked)
                confine_opt |= K2XCommon.K2X__CONFINE_MOUSE_OPT__USE_PADDING;

            // The spin boxes are bounded to ±65535, so the cast to int cannot overflow. Padding is
            // read even when ts_use_padding is off.
            pad_left = (int)this.nud_left.Value;
            pad_right = (int)this.nud_right.Value;
            pad_top = (int)this.nud_top.Value;
            pad_bottom = (int)this.nud_bottom.Value;

            title = this.tb_title.Text;
            class_name = this.tb_class.Text;
            filename = this.tb_filename.Text;
        }

        //OTHER
        private void bt_select_window_Click(object sender, EventArgs e)
        {
            // The picker dialog is disposed when the using block ends, after its values have been
            // copied out.
            using (DialogSelectWindow frm = new DialogSelectWindow())
            {
                frm.MForm = this.MForm;
                // On Cancel the method returns early, leaving the text boxes and bHasChanges
                // untouched. Any other result applies the pick.
                if (frm.ShowDialog(this) == DialogResult.Cancel)
                    return;

                string t = "";
                string c = "";
                string f = "";
                // Fills t, c and f from the picker, overwriting the empty defaults.
                frm.GetValues(ref t, ref c, ref f);

                // Each assignment may raise tb_TextChanged. The explicit flag below marks the
                // dialog changed even if the picked text matches what was already there.
                tb_title.Text = t;
                tb_class.Text = c;
                tb_filename.Text = f;
            }

            bHasChanges = true;
            this.SetButtons();
        }
        #region Designer written code


        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)


        {

            // Releases the designer's component container only on explicit disposal, then lets the
            // base class release its own resources.
            if (disposing && (components != null))


            {

                components.Dispose();


            }

            base.Dispose(disposing);


        }


        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_client = new System.Windows.Forms.Label();
            this.lb_padding = new System.Windows.Forms.Label();
            this.ts_subtract_resize = new ToggleSwitch();
            this.ts_use_client_rect = new ToggleSwitch();
            this.lb_border = new System.Windows.Forms.Label();
            this.ts_use_padding = new ToggleSwitch();
            this.bt_cancel = new gui_controls.RoundButton();
            this.bt_ok = new gui_controls.RoundButton();
            this.nud_top = new System.Windows.Forms.NumericUpDown();
            this.nud_left = new System.Windows.Forms.NumericUpDown();
            this.nud_right = new System.Windows.Forms.NumericUpDown();
            this.nud_bottom = new System.Windows.Forms.NumericUpDown();
            this.pn_padding = new System.Windows.Forms.Panel();
            this.lb_bottom = new System.Windows.Forms.Label();
            this.lb_top = new System.Windows.Forms.Label();
            this.lb_right = new System.Windows.Forms.Label();
            this.lb_left = new System.Windows.Forms.Label();
            this.lb_window_title = new System.Windows.Forms.Label();
            this.lb_window_class = new System.Windows.Forms.Label();
            this.tb_title = new System.Windows.Forms.TextBox();
            this.tb_class = new System.Windows.Forms.TextBox();
            this.bt_select_window = new gui_controls.RoundButton();
            this.tb_filename = new System.Windows.Forms.TextBox();
            this.lb_window_filename = new System.Windows.Forms.Label();
            this.lb_header_rect = new System.Windows.Forms.Label();
            this.lb_header_auto = new System.Windows.Forms.Label();
            this.pn_container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_bottom)).BeginInit();
            this.pn_padding.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_container
            // 
            this.pn_container.Controls.Add(this.lb_header_auto);
            this.pn_container.Controls.Add(this.lb_header_rect);
            this.pn_container.Controls.Add(this.tb_filename);
            this.pn_container.Controls.Add(this.lb_window_filename);
            this.pn_container.Controls.Add(this.bt_select_window);
            this.pn_container.Controls.Add(this.tb_class);
            this.pn_container.Controls.Add(this.tb_title);
            this.pn_container.Controls.Add(this.lb_window_class);
            this.pn_container.Controls.Add(this.lb_window_title);
            this.pn_container.Controls.Add(this.pn_padding);
            this.pn_container.Controls.Add(this.bt_cancel);
            this.pn_container.Controls.Add(this.bt_ok);
            this.pn_container.Controls.Add(this.lb_client);
            this.pn_container.Controls.Add(this.lb_padding);
            this.pn_container.Controls.Add(this.ts_subtract_resize);
            this.pn_container.Controls.Add(this.ts_use_client_rect);
            this.pn_container.Controls.Add(this.lb_border);
            this.pn_container.Controls.Add(this.ts_use_padding);
            this.pn_container.Size = new System.Drawing.Size(399, 345);
            // 
            // lb_client
            // 
            this.lb_client.Location = new System.Drawing.Point(15, 71);
            this.lb_client.Name = "lb_client";
            this.lb_client.Size = new System.Drawing.Size(148, 36);
            this.lb_client.TabIndex = 76;
            this.lb_client.Text = "Use client rectangle";
            this.lb_client.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_padding
            // 
            this.lb_padding.Location = new System.Drawing.Point(15, 111);
            this.lb_padding.Name = "lb_padding";
            this.lb_padding.Size = new System.Drawing.Size(148, 36);
            this.lb_padding.TabIndex = 77;
            this.lb_padding.Text = "Use padding";
            this.lb_padding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ts_subtract_resize
            // 
            this.ts_subtract_resize.BackColor = System.Drawing.Color.Transparent;
            this.ts_subtract_resize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_subtract_resize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ts_subtract_resize.Location = new System.Drawing.Point(163, 39);
            this.ts_subtract_resize.Name = "ts_subtract_resize";
            this.ts_subtract_resize.Size = new System.Drawing.Size(52, 21);
            this.ts_subtract_resize.TabIndex = 70;
            this.ts_subtract_resize.Text = "toggleSwitch4";
            this.ts_subtract_resize.UseVisualStyleBackColor = false;
            this.ts_subtract_resize.CheckedChanged += new EventHandler(ts_CheckedChanged);
            // 
            // ts_use_client_rect
            // 
            this.ts_use_client_rect.BackColor = System.Drawing.Color.Transparent;
            this.ts_use_client_rect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_use_client_rect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ts_use_client_rect.Location = new System.Drawing.Point(163, 79);
            this.ts_use_client_rect.Name = "ts_use_client_rect";
            this.ts_use_client_rect.Size = new System.Drawing.Size(52, 21);
            this.ts_use_client_rect.TabIndex = 72;
            this.ts_use_client_rect.Text = "toggleSwitch4";
            this.ts_use_client_rect.UseVisualStyleBackColor = false;
            this.ts_use_client_rect.CheckedChanged += new EventHandler(ts_CheckedChanged);
            // 
            // lb_border
            // 
            this.lb_border.Location = new System.Drawing.Point(15, 31);
            this.lb_border.Name = "lb_border";
            this.lb_border.Size = new System.Drawing.Size(148, 36);
            this.lb_border.TabIndex = 74;
            this.lb_border.Text = "Subtract border";
            this.lb_border.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ts_use_padding
            // 
            this.ts_use_padding.BackColor = System.Drawing.Color.Transparent;
            this.ts_use_padding.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ts_use_padding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ts_use_padding.Location = new System.Drawing.Point(163, 118);
            this.ts_use_padding.Name = "ts_use_padding";
            this.ts_use_padding.Size = new System.Drawing.Size(52, 21);
            this.ts_use_padding.TabIndex = 73;
            this.ts_use_padding.Text = "toggleSwitch4";
            this.ts_use_padding.UseVisualStyleBackColor = false;
            this.ts_use_padding.CheckedChanged += new EventHandler(ts_CheckedChanged);
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = System.Drawing.Color.Transparent;
            this.bt_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_cancel.FlatAppearance.BorderSize = 0;
            this.bt_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_cancel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.bt_cancel.Location = new System.Drawing.Point(231, 312);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(75, 25);
            this.bt_cancel.TabIndex = 79;
            this.bt_cancel.Text = "Cancel";
            this.bt_cancel.UseVisualStyleBackColor = false;
            // 
            // bt_ok
            // 
            this.bt_ok.BackColor = System.Drawing.Color.Transparent;
            this.bt_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_ok.FlatAppearance.BorderSize = 0;
            this.bt_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ok.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.bt_ok.Location = new System.Drawing.Point(312, 312);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(75, 25);
            this.bt_ok.TabIndex = 78;
            this.bt_ok.Text = "Ok";
            this.bt_ok.UseVisualStyleBackColor = false;
            // 
            // nud_top
            // 
            this.nud_top.Location = new System.Drawing.Point(61, 61);
            this.nud_top.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_top.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.nud_top.Name = "nud_top";
            this.nud_top.Size = new System.Drawing.Size(72, 20);
            this.nud_top.TabIndex = 80;
            this.nud_top.ValueChanged += new EventHandler(nud_ValueChanged);
            // 
            // nud_left
            // 
            this.nud_left.Location = new System.Drawing.Point(61, 7);
            this.nud_left.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_left.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.nud_left.Name = "nud_left";
            this.nud_left.Size = new System.Drawing.Size(72, 20);
            this.nud_left.TabIndex = 81;
            this.nud_left.ValueChanged += new EventHandler(nud_ValueChanged);
            // 
            // nud_right
            // 
            this.nud_right.Location = new System.Drawing.Point(61, 34);
            this.nud_right.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_right.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.nud_right.Name = "nud_right";
            this.nud_right.Size = new System.Drawing.Size(72, 20);
            this.nud_right.TabIndex = 82;
            this.nud_right.ValueChanged += new EventHandler(nud_ValueChanged);
            // 
            // nud_bottom
            // 
            this.nud_bottom.Location = new System.Drawing.Point(61, 88);
            this.nud_bottom.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_bottom.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.nud_bottom.Name = "nud_bottom";
            this.nud_bottom.Size = new System.Drawing.Size(72, 20);
            this.nud_bottom.TabIndex = 83;
            this.nud_bottom.ValueChanged += new EventHandler(nud_ValueChanged);
            // 
            // pn_padding
            // 
            this.pn_padding.Controls.Add(this.lb_bottom);
            this.pn_padding.Controls.Add(this.lb_top);
            this.pn_padding.Controls.Add(this.lb_right);
            this.pn_padding.Controls.Add(this.lb_left);
            this.pn_padding.Controls.Add(this.nud_top);
            this.pn_padding.Controls.Add(this.nud_bottom);
            this.pn_padding.Controls.Add(this.nud_left);
            this.pn_padding.Controls.Add(this.nud_right);
            this.pn_padding.Location = new System.Drawing.Point(245, 37);
            this.pn_padding.Name = "pn_padding";
            this.pn_padding.Size = new System.Drawing.Size(142, 116);
            this.pn_padding.TabIndex = 84;
            // 
            // lb_bottom
            // 
            this.lb_bottom.Location = new System.Drawing.Point(3, 88);
            this.lb_bottom.Name = "lb_bottom";
            this.lb_bottom.Size = new System.Drawing.Size(56, 20);
            this.lb_bottom.TabIndex = 87;
            this.lb_bottom.Text = "bottom";
            this.lb_bottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_top
            // 
            this.lb_top.Location = new System.Drawing.Point(3, 61);
            this.lb_top.Name = "lb_top";
            this.lb_top.Size = new System.Drawing.Size(59, 20);
            this.lb_top.TabIndex = 86;
            this.lb_top.Text = "top";
            this.lb_top.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_right
            // 
            this.lb_right.Location = new System.Drawing.Point(3, 34);
            this.lb_right.Name = "lb_right";
            this.lb_right.Size = new System.Drawing.Size(59, 20);
            this.lb_right.TabIndex = 85;
            this.lb_right.Text = "right";
            this.lb_right.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_left
            // 
            this.lb_left.Location = new System.Drawing.Point(3, 7);
            this.lb_left.Name = "lb_left";
            this.lb_left.Size = new System.Drawing.Size(59, 20);
            this.lb_left.TabIndex = 84;
            this.lb_left.Text = "left";
            this.lb_left.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_window_title
            // 
            this.lb_window_title.Location = new System.Drawing.Point(15, 188);
            this.lb_window_title.Name = "lb_window_title";
            this.lb_window_title.Size = new System.Drawing.Size(148, 36);
            this.lb_window_title.TabIndex = 85;
            this.lb_window_title.Text = "Window Title (Auto)";
            this.lb_window_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_window_class
            // 
            this.lb_window_class.Location = new System.Drawing.Point(15, 227);
            this.lb_window_class.Name = "lb_window_class";
            this.lb_window_class.Size = new System.Drawing.Size(148, 36);
            this.lb_window_class.TabIndex = 86;
            this.lb_window_class.Text = "Window Class (Auto)";
            this.lb_window_class.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_title
            // 
            this.tb_title.Location = new System.Drawing.Point(166, 196);
            this.tb_title.Name = "tb_title";
            this.tb_title.Size = new System.Drawing.Size(154, 20);
            this.tb_title.TabIndex = 87;
            this.tb_title.TextChanged += new EventHandler(tb_TextChanged);
            // 
            // tb_class
            // 
            this.tb_class.Location = new System.Drawing.Point(166, 235);
            this.tb_class.Name = "tb_class";
            this.tb_class.Size = new System.Drawing.Size(154, 20);
            this.tb_class.TabIndex = 88;
            this.tb_class.TextChanged += new EventHandler(tb_TextChanged);
            // 
            // bt_select_window
            // 
            this.bt_select_window.BackColor = System.Drawing.Color.Transparent;
            this.bt_select_window.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_select_window.FlatAppearance.BorderSize = 0;
            this.bt_select_window.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_select_window.Location = new System.Drawing.Point(328, 196);
            this.bt_select_window.Name = "bt_select_window";
            this.bt_select_window.Size = new System.Drawing.Size(59, 98);
            this.bt_select_window.TabIndex = 89;
            this.bt_select_window.Text = "Select Window";
            this.bt_select_window.UseVisualStyleBackColor = false;
            this.bt_select_window.Click += new System.EventHandler(this.bt_select_window_Click);
            // 
            // tb_filename
            // 
            this.tb_filename.Location = new System.Drawing.Point(166, 274);
            this.tb_filename.Name = "tb_filename";
            this.tb_filename.Size = new System.Drawing.Size(154, 20);
            this.tb_filename.TabIndex = 91;
            this.tb_filename.TextChanged += new EventHandler(tb_TextChanged);
            // 
            // lb_window_filename
            // 
            this.lb_window_filename.Location = new System.Drawing.Point(15, 266);
            this.lb_window_filename.Name = "lb_window_filename";
            this.lb_window_filename.Size = new System.Drawing.Size(148, 36);
            this.lb_window_filename.TabIndex = 90;
            this.lb_window_filename.Text = "Window Filename (Auto)";
            this.lb_window_filename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_header_rect
            // 
            this.lb_header_rect.AutoSize = true;
            this.lb_header_rect.Location = new System.Drawing.Point(8, 13);
            this.lb_header_rect.Name = "lb_header_rect";
            this.lb_header_rect.Size = new System.Drawing.Size(95, 13);
            this.lb_header_rect.TabIndex = 34;
            this.lb_header_rect.Text = "Rectangle Options";
            this.lb_header_rect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_header_auto
            // 
            this.lb_header_auto.AutoSize = true;
            this.lb_header_auto.Location = new System.Drawing.Point(8, 171);
            this.lb_header_auto.Name = "lb_header_auto";
            this.lb_header_auto.Size = new System.Drawing.Size(68, 13);
            this.lb_header_auto.TabIndex = 92;
            this.lb_header_auto.Text = "Auto Options";
            this.lb_header_auto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DialogConfineToWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(399, 375);
            this.Name = "DialogConfineToWindow";
            this.Text = "Confine Mouse Settings";
            this.Load += new EventHandler(this.DialogConfineMouse_Load);
            this.pn_container.ResumeLayout(false);
            this.pn_container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_bottom)).EndInit();
            this.pn_padding.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Controls created and laid out in InitializeComponent. Most are placed on pn_container,
        /// and the padding spin boxes and their labels sit on pn_padding.
        /// </summary>
        private System.Windows.Forms.Label lb_client;
        private System.Windows.Forms.Label lb_padding;
        private ToggleSwitch ts_subtract_resize;
        private ToggleSwitch ts_use_client_rect;
        private System.Windows.Forms.Label lb_border;
        private ToggleSwitch ts_use_padding;
        private gui_controls.RoundButton bt_cancel;
        private gui_controls.RoundButton bt_ok;
        /// <summary>
        /// The four padding spin boxes share the -65535..65535 bounds that SetValues clamps
        /// against, and they report edits through nud_ValueChanged.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nud_top;
        private System.Windows.Forms.NumericUpDown nud_left;
        private System.Windows.Forms.NumericUpDown nud_right;
        private System.Windows.Forms.NumericUpDown nud_bottom;
        /// <summary>
        /// Holds the padding spin boxes and their labels. SetButtons hides the whole panel while
        /// padding is off.
        /// </summary>
        private System.Windows.Forms.Panel pn_padding;
        private System.Windows.Forms.Label lb_bottom;
        private System.Windows.Forms.Label lb_top;
        private System.Windows.Forms.Label lb_right;
        private System.Windows.Forms.Label lb_left;
        private System.Windows.Forms.Label lb_window_class;
        private System.Windows.Forms.Label lb_window_title;
        /// <summary>
        /// The class, title and filename boxes can be typed into or filled by
        /// bt_select_window_Click, and they are passed out as-is by GetValues.
        /// </summary>
        private System.Windows.Forms.TextBox tb_class;
        private System.Windows.Forms.TextBox tb_title;
        private gui_controls.RoundButton bt_select_window;
        private System.Windows.Forms.TextBox tb_filename;
        private System.Windows.Forms.Label lb_window_filename;
        private System.Windows.Forms.Label lb_header_auto;
        private System.Windows.Forms.Label lb_header_rect;
        #endregion
    }
}

/*
 * Edits one thumb stick's section ("left_thumb_stick" or "right_thumb_stick") of the in-memory INI
 * profile local_profile. That covers four direction binds with secondary keys, an optional
 * direction-modifier key that selects a second layer of angles, SOCD and gate settings, three
 * angle sliders and a speed slider. LoadGUIFromIni fills the controls with their change handlers
 * detached. User edits set bHasChanges and call SetButtons, and ApplyFieldsToIni, run from
 * MergeChanges, writes the controls back. The default and modifier tabs share one set of sliders,
 * so switching tabs saves the sliders into the layer being left before reloading them from the
 * other. pn_angles paints a live preview of the angles on a circle or square gate, while timers
 * animate the binds panel, the tab flash, the download banner and the first-install hint.
 */
using ColorSlider;
using gui_controls;
using IniParser.Model;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    public partial class UCConfigStick : UCBase
    {
        /// <summary>
        /// Shared by the eight info icons; SetLanguageMode rebuilds its texts on every language
        /// change and UCConfigStick_Disposed releases it.
        /// </summary>
        ToolTip info_tooltip = new ToolTip();
        /// <summary>
        /// Picks the INI section that every read and write uses: "left_thumb_stick" when true,
        /// "right_thumb_stick" when false. The model image in pn_angles and the download banner
        /// appear only when it is true.
        /// </summary>
        public bool bIsLeftThumbStick = true;
        /// <summary>
        /// Position 0 to 3 in the four-step flash cycle of timer_modifier_animation_Tick. Steps 0
        /// and 1 blink the modifier tab, and steps 2 and 3 blink the default tab.
        /// </summary>
        int rd_modifier_anim_step = 0;
        /// <summary>
        /// State of the download banner: 0 before the first tick, 1 sliding up, 2 parked and
        /// waiting, 3 sliding back down, and -1 finished with its timer stopped.
        /// </summary>
        int pn_download_anim_seq = 0;
        /// <summary>
        /// Milliseconds the banner stays parked. on_download_MouseHover also compares the timer
        /// interval with this value to tell that the banner is in its parked phase.
        /// </summary>
        int pn_download_stayup_time = 10000;
        /// <summary>
        /// Base point size of bt_binds. SetFontMode adds the user's offset from 8.25, so a custom
        /// size of 10 gives 9.25 + 1.75 = 11.
        /// </summary>
        const float DEFAULT_FONT_SIZE_BINDS_BUTTON = 9.25f;
        /// <summary>
        /// Filled in the constructor from the model resource and used by pn_angles_Paint to size
        /// and place that image around the canvas centre.
        /// </summary>
        int model_image_width = 0;
        int model_image_height = 0;

        /// <summary>
        /// Drawing objects for the stick canvas. They stay null until the first SetColorMode, which
        /// disposes and recreates them on every colour switch. The paint code checks for null
        /// before drawing with them.
        /// </summary>
        Pen circlePen;
        Pen crossPen;
        SolidBrush strafesBrush;
        SolidBrush diagUpBrush;
        SolidBrush diagDownBrush;

        /// <summary>
        /// Builds the controls, then puts the binds panel in its collapsed state and parks the
        /// download banner below the visible area, where the timers later animate it.
        /// </summary>
        public UCConfigStick()
        {
            // Must run first, because every line below touches controls that it creates.
            InitializeComponent();

            // The Dispose override lives in the designer part, so the tooltip, pens and brushes
            // created here are released through this event instead.
            this.Disposed += UCConfigStick_Disposed;

            //tweakable color settings
            ts_enabled.checkedKnobColor = Color.Coral;
            ts_enable_modifier.checkedKnobColor = Color.Coral;
            ts_modifier_toggle.checkedKnobColor = Color.Coral;

            // Design Options
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(pn_angles, true, null);


            // Short delays make the balloon tooltips of the info icons appear quickly and reappear
            // quickly when the pointer moves between icons.
            info_tooltip.InitialDelay = 200;
            info_tooltip.ReshowDelay = 200;
            info_tooltip.IsBalloon = true;

            // Make sure on top Z-index
            this.Controls.SetChildIndex(gb_binds, -1);
            // SetChildIndex with -1 moves a control to the end of the Controls collection. Doing
            // it in this order settles how the binds box, canvas, gate row and thumb-stick panel
            // stack against the other controls.
            this.Controls.SetChildIndex(pn_angles, -1);
            this.Controls.SetChildIndex(ts_circle, -1);
            this.Controls.SetChildIndex(lb_gate, -1);
            this.Controls.SetChildIndex(lb_gate_square, -1);
            this.Controls.SetChildIndex(lb_gate_circle, -1);
            this.Controls.SetChildIndex(lb_info_gate_type, -1);
            // The binds box starts just right of bt_binds with Enabled false. bt_binds_Click and
            // timer_binds_animation_Tick read that as the collapsed state.
            gb_binds.Location = new Point(bt_binds.Location.X + bt_binds.Width, bt_binds.Location.Y);
            gb_binds.Enabled = false;
            this.Controls.SetChildIndex(pn_thumbstick, -1);

            // Download Pro Settings
            lb_download.Location = new Point(lb_download.Location.X, this.Height);
            // Both banner controls start at y = Height, just below the control's visible area.
            // timer_download_pro_settings_animation_Tick slides them up later.
            pb_download.Location = new Point(pb_download.Location.X, this.Height);

            model_image_width = Properties.Resources.model.Width;
            model_image_height = Properties.Resources.model.Height;
        }

        /// <summary>
        /// Releases the tooltip and the canvas pens and brushes. The null checks cover a control
        /// that is disposed before SetColorMode ever created them.
        /// </summary>
        private void UCConfigStick_Disposed(object sender, EventArgs e)
        {
            info_tooltip.Dispose();
            if (circlePen != null)
                circlePen.Dispose();
            if (crossPen != null)
                crossPen.Dispose();
            if (strafesBrush != null)
                strafesBrush.Dispose();
            if (diagUpBrush != null)
                diagUpBrush.Dispose();
            if (diagDownBrush != null)
                diagDownBrush.Dispose();
        }

        /// <summary>
        /// Wired to Load by the designer but left empty; startup work happens in OnLoad instead.
        /// </summary>
        private void UCConfigStick_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After the base load, starts the scrolling text on bt_binds when the main form reports a
        /// first install. Otherwise that timer is never started.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (MForm.b_first_install == true)
            {
                timer_first_install.Enabled = true;
            }
        }

        /// <summary>
        /// Recolours every control for MForm.colorMode, which indexes the cm_background,
        /// cm_foreground and cm_foreground_non_selected colour tables. It then rebuilds the canvas
        /// pens and brushes, which take their colours from the same tables.
        /// </summary>
        public override void SetColorMode( )
        {
            base.SetColorMode();

            // Mode 0 takes the lmode icon, and any other mode takes the dmode icon.
            pb_download.Image = (MForm.colorMode == 0 ? Properties.Resources.icons8_download_lmode_32 : Properties.Resources.icons8_download_dmode_32);

            this.BackColor = MForm.cm_background[MForm.colorMode];

            lb_enable_stick.ForeColor = MForm.cm_foreground[MForm.colorMode];
            // tabs
            K2XColor.SetColor_TabRadioButton(MForm, ref rd_default);
            K2XColor.SetColor_TabRadioButton(MForm, ref rd_modifier);

            // sliders
            tb_diag_up.BackColor = MForm.cm_background[MForm.colorMode];
            tb_strafes.BackColor = MForm.cm_background[MForm.colorMode];
            tb_diag_down.BackColor = MForm.cm_background[MForm.colorMode];
            tb_speed.BackColor = MForm.cm_background[MForm.colorMode];

            tb_diag_up.ForeColor = MForm.cm_foreground[MForm.colorMode];
            tb_strafes.ForeColor = MForm.cm_foreground[MForm.colorMode];
            tb_diag_down.ForeColor = MForm.cm_foreground[MForm.colorMode];
            tb_speed.ForeColor = MForm.cm_foreground[MForm.colorMode];

            lb_diagup_perc.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_strafes_perc.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_diagdown_perc.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_speed_perc.ForeColor = MForm.cm_foreground[MForm.colorMode];

            lb_txt_diagup.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_txt_strafes.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_txt_diagdown.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_txt_speed.ForeColor = MForm.cm_foreground[MForm.colorMode];

            K2XColor.SetColor_ColorSlider(MForm, ref sl_diag_up);
            K2XColor.SetColor_ColorSlider(MForm, ref sl_strafes);
            K2XColor.SetColor_ColorSlider(MForm, ref sl_diag_down);
            K2XColor.SetColor_ColorSlider(MForm, ref sl_speed);

            // Gate type
            lb_gate.ForeColor               = MForm.cm_foreground[MForm.colorMode];
            lb_gate_square.ForeColor        = MForm.cm_foreground[MForm.colorMode];
            lb_gate_circle.ForeColor        = MForm.cm_foreground[MForm.colorMode];

            // Direction Modifier
            lb_enable_mod.ForeColor         = MForm.cm_foreground[MForm.colorMode];

            // Modifier toggle
            lb_modifier_toggle.ForeColor    = MForm.cm_foreground[MForm.colorMode];

            // Binds
            lb_left.ForeColor          = MForm.cm_foreground[MForm.colorMode];
            lb_right.ForeColor         = MForm.cm_foreground[MForm.colorMode];
            lb_up.ForeColor            = MForm.cm_foreground[MForm.colorMode];
            lb_down.ForeColor          = MForm.cm_foreground[MForm.colorMode];

            lb_socd.ForeColor          = MForm.cm_foreground[MForm.colorMode];
            lb_socd_neutral.ForeColor  = MForm.cm_foreground[MForm.colorMode];
            lb_socd_sip.ForeColor      = MForm.cm_foreground[MForm.colorMode];

            lb_download.ForeColor       = MForm.cm_foreground[MForm.colorMode];

            // bind buttons
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_mod_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_mod2_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_mod_unbind);

            K2XColor.SetColor_BindButton(MForm, ref bt_edit_left_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_left2_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_left_unbind);

            K2XColor.SetColor_BindButton(MForm, ref bt_edit_right_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_right2_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_right_unbind);

            K2XColor.SetColor_BindButton(MForm, ref bt_edit_up_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_up2_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_up_unbind);

            K2XColor.SetColor_BindButton(MForm, ref bt_edit_down_key);
            K2XColor.SetColor_BindButton(MForm, ref bt_edit_down2_key);
            K2XColor.SetColor_UnBindButton(MForm, ref bt_down_unbind);

            K2XColor.SetColor_StickBindsButton(MForm, ref bt_binds);

            // 1 - colorMode picks the other table entry, so this button gets the opposite scheme
            // to the page. That index is valid only when colorMode is 0 or 1.
            bt_reset_angles_default.backColor = MForm.cm_background[1 - MForm.colorMode];
            bt_reset_angles_default.ForeColor = MForm.cm_foreground[1 - MForm.colorMode];

            // Thumb stick canvas
            if (circlePen != null)
                circlePen.Dispose();
            if (crossPen != null)
                crossPen.Dispose();
            if (strafesBrush != null)
                strafesBrush.Dispose();
            if (diagUpBrush != null)
                diagUpBrush.Dispose();
            if (diagDownBrush != null)
                diagDownBrush.Dispose();

            // The previous pens and brushes were disposed just above, so repeated mode switches
            // replace the GDI objects instead of piling them up. The gate outline uses the
            // foreground colour and the centre cross uses the dimmer non-selected colour.
            circlePen = new Pen(MForm.cm_foreground[MForm.colorMode]);
            circlePen.Width = 1.5f;
            circlePen.Alignment = PenAlignment.Center;

            crossPen = new Pen(MForm.cm_foreground_non_selected[MForm.colorMode]);

            // Alpha 224 of 255 keeps the end-point dots slightly translucent. Taking each slider's
            // thumb colour lets a dot on the canvas be matched to its slider.
            strafesBrush = new SolidBrush(Color.FromArgb(224, sl_strafes.ThumbInnerColor));
            diagUpBrush = new SolidBrush(Color.FromArgb(224, sl_diag_up.ThumbInnerColor));
            diagDownBrush = new SolidBrush(Color.FromArgb(224, sl_diag_down.ThumbInnerColor));
        }

        /// <summary>
        /// Scales bt_binds with the user's font size, keeping the family, style and unit of
        /// rd_default's font.
        /// </summary>
        public override void SetFontMode()
        {
            base.SetFontMode();

            // The offset can be negative: a custom size of 7.25 gives -1 and a binds button of
            // 8.25 pt.
            float fontSizeGap = MForm.customFontSize - 8.25f;

            bt_binds.Font = new Font(rd_default.Font.FontFamily, DEFAULT_FONT_SIZE_BINDS_BUTTON + fontSizeGap, rd_default.Font.Style, rd_default.Font.Unit, (byte)0);
        }

        /// <summary>
        /// Applies the current language: tooltip texts for the info icons, captions of labels, tabs
        /// and buttons, and RightToLeft on each one from MForm.K2XLang.RTL.
        /// </summary>
        public override void SetLanguageMode()
        {
            base.SetLanguageMode();
            
            // Tooltips
            info_tooltip.RemoveAll();
            // Every icon is registered again after the RemoveAll above, so a language switch
            // replaces the old tooltip texts instead of leaving stale ones.
            info_tooltip.SetToolTip(lb_info_strafes, MForm.K2XLang.ConfigStickText.tooltip_strafes);
            info_tooltip.SetToolTip(lb_info_diagup, MForm.K2XLang.ConfigStickText.tooltip_diagup);
            info_tooltip.SetToolTip(lb_info_diagdown, MForm.K2XLang.ConfigStickText.tooltip_diagdown);
            info_tooltip.SetToolTip(lb_info_modifier, MForm.K2XLang.ConfigStickText.tooltip_modifier);
            info_tooltip.SetToolTip(lb_info_modifier_toggle, MForm.K2XLang.ConfigStickText.tooltip_modifier_toggle);
            info_tooltip.SetToolTip(lb_info_speed, MForm.K2XLang.ConfigStickText.tooltip_speed);
            info_tooltip.SetToolTip(lb_info_socd, MForm.K2XLang.ConfigStickText.tooltip_socd);
            info_tooltip.SetToolTip(lb_info_gate_type, MForm.K2XLang.ConfigStickText.tooltip_gate_type);

            // RTL Override info
            lb_info_strafes.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            lb_info_diagup.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            lb_info_diagdown.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            lb_info_modifier.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            lb_info_modifier_toggle.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            lb_info_speed.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            lb_info_socd.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            lb_info_gate_type.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;

            lb_txt_diagup.Text = MForm.K2XLang.genericText.Diag_up;
            lb_txt_diagup.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;     // Override RTL

            lb_txt_strafes.Text = MForm.K2XLang.ConfigStickText.lb_strafes;
            lb_txt_strafes.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;    // Override RTL
            lb_txt_diagdown.Text = MForm.K2XLang.genericText.Diag_down;
            lb_txt_diagdown.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;   // Override RTL

            lb_txt_speed.Text = MForm.K2XLang.ConfigStickText.lb_speed;
            lb_txt_speed.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            lb_enable_stick.Text = MForm.K2XLang.ConfigStickText.lb_enable;
            lb_enable_stick.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            rd_default.Text = MForm.K2XLang.ConfigStickText.lb_normal;
            rd_default.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            rd_modifier.Text = MForm.K2XLang.ConfigStickText.lb_modifier;
            rd_modifier.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            bt_reset_angles_default.Text = MForm.K2XLang.ConfigStickText.lb_recommended;
            bt_reset_angles_default.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            lb_fortnite_config.Text = MForm.K2XLang.ConfigStickText.lb_fortnite;
            lb_fortnite_config.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            bt_binds.Text = MForm.K2XLang.ConfigStickText.lb_binds;
            bt_binds.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            lb_gate.Text = MForm.K2XLang.ConfigStickText.lb_gate;
            lb_gate.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            lb_gate_square.Text = MForm.K2XLang.ConfigStickText.lb_gate_square;
            lb_gate_square.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            lb_gate_circle.Text = MForm.K2XLang.ConfigStickText.lb_gate_circle;
            lb_gate_circle.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL


            lb_up.Text = MForm.K2XLang.genericText.Up;
            lb_up.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            lb_down.Text = MForm.K2XLang.genericText.Down;
            lb_down.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            lb_left.Text = MForm.K2XLang.genericText.Left;
            lb_left.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            lb_right.Text = MForm.K2XLang.genericText.Right;
            lb_right.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            lb_enable_mod.Text = MForm.K2XLang.ConfigStickText.lb_dir_mod;
            lb_enable_mod.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            lb_modifier_toggle.Text = MForm.K2XLang.ConfigStickText.lb_toggle;
            lb_modifier_toggle.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL

            lb_download.Text = MForm.K2XLang.ConfigStickText.lb_download;
            lb_download.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;      // Override RTL
        }
        /// <summary>
        /// Discards whatever is on screen and reloads every field of this stick from local_profile.
        /// </summary>
        public override void ReSetUIFields( )
        {
            LoadGUIFromIni( );
        }
        /// <summary>
        /// Narrows the three angle sliders to the range table for the gui type and emulated
        /// controller. CONFIG_EXPERT returns at once and keeps the ranges the sliders already hold;
        /// on a fresh control these are the designer's 4500 to 9000 for diagonal up and strafes,
        /// and 9000 to 18000 for diagonal down.
        /// </summary>
        void SetGUITypeSliderMinMax(GUI_TYPE gui_type, uint emulate_type, bool b_circle)
        {
            if (gui_type == GUI_TYPE.CONFIG_EXPERT)
                return;
            // Tables are indexed [gui type, row, bound]. Row 0 is diagonal up, 1 is strafes and 2
            // is diagonal down; bound 0 is the minimum and bound 1 the maximum, in degrees.
            float[,,] slider_minmax;
            // An emulate value of 0 selects the X360 tables, split by gate shape. Every other
            // value uses the single DS4 table, whatever the gate.
            if (emulate_type == 0)
            {
                if (b_circle)
                    slider_minmax = IniHelpers.THUMB_X360_CIRCLE_slider_minmax;
                else
                    slider_minmax = IniHelpers.THUMB_X360_SQUARE_slider_minmax;
            }
            else
            {
                slider_minmax = IniHelpers.THUMB_DS4_slider_minmax;
            }

            float diag_up_min = slider_minmax[(int)gui_type, 0, 0];
            float diag_up_max = slider_minmax[(int)gui_type, 0, 1];
            float strafes_min = slider_minmax[(int)gui_type, 1, 0];
            float strafes_max = slider_minmax[(int)gui_type, 1, 1];
            float diag_down_min = slider_minmax[(int)gui_type, 2, 0];
            float diag_down_max = slider_minmax[(int)gui_type, 2, 1];

            // Sliders hold hundredths, so a 63.5 degree bound becomes 6350.
            sl_diag_up.Minimum = (decimal)(diag_up_min * 100.0f);
            sl_diag_up.Maximum = (decimal)(diag_up_max * 100.0f);
            sl_strafes.Minimum = (decimal)(strafes_min * 100.0f);
            sl_strafes.Maximum = (decimal)(strafes_max * 100.0f);
            sl_diag_down.Minimum = (decimal)(diag_down_min * 100.0f);
            sl_diag_down.Maximum = (decimal)(diag_down_max * 100.0f);

            // Partitions are one fifth of the span, so each wheel step moves 5 units (0.05
            // degrees). That matches SmallChange and the designer's 900 partitions over 4500 to
            // 9000. The speed slider keeps its own range and partitions.
            sl_diag_up.MouseWheelBarPartitions = (int)((sl_diag_up.Maximum - sl_diag_up.Minimum) / 5);
            sl_strafes.MouseWheelBarPartitions = (int)((sl_strafes.Maximum - sl_strafes.Minimum) / 5);
            sl_diag_down.MouseWheelBarPartitions = (int)((sl_diag_down.Maximum - sl_diag_down.Minimum) / 5);
        }
        /// <summary>
        /// Reads the gui type, emulate value and gate shape from local_profile and resets the
        /// slider ranges. It then shows or hides control groups and shifts the panels to suit that
        /// gui type.
        /// </summary>
        public override void SetGUIType( )
        {
            // The handlers come off while the ranges change. Any Value adjustment the slider makes
            // for a new range then does not flag changes, redraw the canvas or toggle the binds
            // panel.
            sl_strafes.ValueChanged -= sl_strafes_ValueChanged;
            sl_diag_up.ValueChanged -= sl_diag_up_ValueChanged;
            sl_diag_down.ValueChanged -= sl_diag_down_ValueChanged;
            sl_speed.ValueChanged -= sl_speed_ValueChanged;

            uint gui_type_val = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "gui_type", (uint)GUI_TYPE.CONFIG_SIMPLE);
            // A stored gui type at or past NUM_GUI_TYPES falls back to CONFIG_SIMPLE, so a value
            // such as 99 reads as CONFIG_SIMPLE.
            GUI_TYPE gui_type = (gui_type_val < (uint)GUI_TYPE.NUM_GUI_TYPES) ? (GUI_TYPE)gui_type_val : GUI_TYPE.CONFIG_SIMPLE;

            uint emulate = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0);

            string section_name = (bIsLeftThumbStick == true) ? "left_thumb_stick" : "right_thumb_stick";
            // Here the gate shape comes from the INI. ts_circle_CheckedChanged uses the switch
            // state instead, because the INI changes only on apply.
            bool b_circle = (IniHelpers.GetUInt32Ini(ref local_profile, section_name, "circle", 0) != 0);

            SetGUITypeSliderMinMax(gui_type, emulate, b_circle);

            sl_strafes.ValueChanged += sl_strafes_ValueChanged;
            sl_diag_up.ValueChanged += sl_diag_up_ValueChanged;
            sl_diag_down.ValueChanged += sl_diag_down_ValueChanged;
            sl_speed.ValueChanged += sl_speed_ValueChanged;

            // Read only to decide whether the gate row shows in the non-basic branch below.
            bool enabled = (IniHelpers.GetUInt32Ini(ref local_profile, section_name, "enabled", 0) != 0);

            // This gui type hides the speed, gate, SOCD and modifier controls. It moves the
            // thumb-stick panel down to y 27 and the canvas up to y 8, and shows the reset button
            // and the setup text instead.
            if (gui_type == GUI_TYPE.FORTNITE_BASIC)
            {
                // Speed
                lb_info_speed.Visible = false;
                lb_txt_speed.Visible = false;
                tb_speed.Visible = false;
                lb_speed_perc.Visible = false;
                sl_speed.Visible = false;

                // Gate
                lb_info_gate_type.Visible = false;
                lb_gate.Visible = false;
                lb_gate_square.Visible = false;
                lb_gate_circle.Visible = false;
                ts_circle.Visible = false;

                // SOCD
                lb_info_socd.Visible = false;
                lb_socd.Visible = false;
                lb_socd_neutral.Visible = false;
                lb_socd_sip.Visible = false;
                ts_socd.Visible = false;

                // Direction modifier
                lb_info_modifier.Visible = false;
                lb_enable_mod.Visible = false;
                ts_enable_modifier.Visible = false;

                // Move up group boxes
                pn_thumbstick.Location = new Point(3, 27);
                pn_angles.Location = new Point(pn_angles.Location.X, 8);

                // Show more specific text elements
                bt_reset_angles_default.Visible = true;
                lb_fortnite_config.Visible = true;

            }
            else
            {
                // Speed
                lb_info_speed.Visible = true;
                lb_txt_speed.Visible = true;
                tb_speed.Visible = true;
                lb_speed_perc.Visible = true;
                sl_speed.Visible = true;

                // Gate
                lb_info_gate_type.Visible = enabled;
                // The gate controls follow the stick's enabled flag, so they stay hidden for a
                // disabled stick, as in ConfigureEnabledState.
                lb_gate.Visible = enabled;
                lb_gate_square.Visible = enabled;
                lb_gate_circle.Visible = enabled;
                ts_circle.Visible = enabled;

                // SOCD
                lb_info_socd.Visible = true;
                lb_socd.Visible = true;
                lb_socd_neutral.Visible = true;
                lb_socd_sip.Visible = true;
                ts_socd.Visible = true;

                // Direction modifier
                lb_info_modifier.Visible = true;
                lb_enable_mod.Visible = true;
                ts_enable_modifier.Visible = true;

                pn_thumbstick.Location      = new System.Drawing.Point(3, 3);                               // Move stuff back a bit to compensate for the recommended only tweak
                pn_angles.Location          = new System.Drawing.Point(pn_angles.Location.X, 34);

                // Show more specific text elements
                bt_reset_angles_default.Visible = false;
                lb_fortnite_config.Visible = false;

            }

            // The enable switch and its label exist only in CONFIG_SIMPLE. In the other types
            // ts_enabled keeps the loaded value but cannot be changed on this page.
            if (gui_type == GUI_TYPE.CONFIG_SIMPLE)
            {
                // Enable-tickbox only in simple mode
                lb_enable_stick.Visible = true;
                ts_enabled.Visible = true;
            }
            else
            {
                // No enable-tickbox outside simple mode
                lb_enable_stick.Visible = false;
                ts_enabled.Visible = false;
            }
        }
        /// <summary>
        /// After the base update, sends unchecked tabs back and shows the download banner only
        /// while bt_apply is hidden.
        /// </summary>
        protected override void SetButtons()
        {
            base.SetButtons();
            // Radio tabs on top
            if (rd_default.Checked == false)
                Controls.SetChildIndex(rd_default, -1);
            // Each unchecked tab moves to the end of the Controls collection, so the checked tab
            // draws over it where they overlap. rd_default spans x 193 to 260 and rd_modifier
            // starts at 256, a 5-pixel overlap.
            if (rd_modifier.Checked == false)
                Controls.SetChildIndex(rd_modifier, -1);

            // Show Pro settings
            lb_download.Visible = !bt_apply.Visible;
            // The banner shows exactly when bt_apply does not. The banner timer likewise stops
            // moving it while bt_apply is visible.
            pb_download.Visible = !bt_apply.Visible;
        }
        /// <summary>
        /// Copies the on-screen fields into local_profile only when something changed, and does so
        /// before handing over to the base merge into profile_main.
        /// </summary>
        public override bool MergeChanges(ref IniData profile_main)
        {
            // Save current tab selection into local
            if (bHasChanges)
                ApplyFieldsToIni();

            return base.MergeChanges(ref profile_main);
        }
        /// <summary>
        /// Fills every control of this stick from local_profile and always returns to the default
        /// tab. Handlers are detached around each programmatic Checked change, so loading neither
        /// flags changes nor opens the bind dialog.
        /// </summary>
        private void LoadGUIFromIni()
        {
            uint read_value = 0;
            // Modifier
            string section_name = (bIsLeftThumbStick == true) ? "left_thumb_stick" : "right_thumb_stick";
            // Each key button keeps its scancode in Tag as a boxed byte, where 0 means unbound and
            // shows "...". The INI value is truncated to a byte, so 300 becomes 44. Every later
            // (byte)Tag unbox relies on Tag holding a byte, not an int.
            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "mod_select_key", 0);
            bt_edit_mod_key.Tag = (byte)read_value;
            if ((byte)read_value != 0)
            {
                bt_edit_mod_key.Text = K2XCommon.GetKeyDescription((byte)read_value);
            }
            else
            {
                bt_edit_mod_key.Text = "...";
            }

            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "mod_select_key2", 0);
            bt_edit_mod2_key.Tag = (byte)read_value;
            if ((byte)read_value != 0)
            {
                bt_edit_mod2_key.Text = K2XCommon.GetKeyDescription((byte)read_value);
            }
            else
            {
                bt_edit_mod2_key.Text = "...";
            }

            ts_enable_modifier.CheckedChanged -= ts_enable_modifier_CheckedChanged;
            // The modifier switch has no INI key of its own; it is on when either modifier key is
            // bound. Its handler is detached because turning the switch on would open the bind
            // dialog.
            ts_enable_modifier.Checked = ((byte)bt_edit_mod_key.Tag != 0) || ((byte)bt_edit_mod2_key.Tag != 0);
            ts_enable_modifier.CheckedChanged += ts_enable_modifier_CheckedChanged;

            // A stored 0 turns toggle mode off, and any other value turns it on.
            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "mod_use_toggle", 0);
            ts_modifier_toggle.CheckedChanged -= ts_modifier_toggle_CheckedChanged;
            ts_modifier_toggle.Checked = (read_value != 0);
            ts_modifier_toggle.CheckedChanged += ts_modifier_toggle_CheckedChanged;

            // Set default as default
            rd_default.CheckedChanged -= rd_CheckedChanged;
            // Checking the default tab without rd_CheckedChanged stops that handler from saving
            // the sliders into a layer and reloading them partway through the load.
            rd_default.Checked = true;
            rd_default.CheckedChanged += rd_CheckedChanged;

            // Because the handler was bypassed, the modifier tab's colour is set by hand to the
            // unselected look.
            rd_modifier.ForeColor = MForm.cm_foreground_non_selected[MForm.colorMode];  // Make sure modifier is not drawn as active

            SetModifierVisibleState();

            // Bind left
            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "left_key", 0);
            bt_edit_left_key.Tag = (byte)read_value;
            if ((byte)read_value != 0)
            {
                bt_edit_left_key.Text = K2XCommon.GetKeyDescription((byte)read_value);
            }
            else
            {
                bt_edit_left_key.Text = "...";
            }
            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "left_key2", 0);
            bt_edit_left2_key.Tag = (byte)read_value;
            if ((byte)read_value != 0)
            {
                bt_edit_left2_key.Text = K2XCommon.GetKeyDescription((byte)read_value);
            }
            else
            {
                bt_edit_left2_key.Text = "...";
            }

            // Bind Right
            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "right_key", 0);
            bt_edit_right_key.Tag = (byte)read_value;
            if ((byte)read_value != 0)
            {
                bt_edit_right_key.Text = K2XCommon.GetKeyDescription((byte)read_value);
            }
            else
            {
                bt_edit_right_key.Text = "...";
            }
            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "right_key2", 0);
            bt_edit_right2_key.Tag = (byte)read_value;
            if ((byte)read_value != 0)
            {
                bt_edit_right2_key.Text = K2XCommon.GetKeyDescription((byte)read_value);
            }
            else
            {
                bt_edit_right2_key.Text = "...";
            }

            // Bind up
            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "up_key", 0);
            bt_edit_up_key.Tag = (byte)read_value;
            if ((byte)read_value != 0)
            {
                bt_edit_up_key.Text = K2XCommon.GetKeyDescription((byte)read_value);
            }
            else
            {
                bt_edit_up_key.Text = "...";
            }
            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "up_key2", 0);
            bt_edit_up2_key.Tag = (byte)read_value;
            if ((byte)read_value != 0)
            {
                bt_edit_up2_key.Text = K2XCommon.GetKeyDescription((byte)read_value);
            }
            else
            {
                bt_edit_up2_key.Text = "...";
            }

            // Bind Down
            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "down_key", 0);
            bt_edit_down_key.Tag = (byte)read_value;
            if ((byte)read_value != 0)
            {
                bt_edit_down_key.Text = K2XCommon.GetKeyDescription((byte)read_value);
            }
            else
            {
                bt_edit_down_key.Text = "...";
            }
            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "down_key2", 0);
            bt_edit_down2_key.Tag = (byte)read_value;
            if ((byte)read_value != 0)
            {
                bt_edit_down2_key.Text = K2XCommon.GetKeyDescription((byte)read_value);
            }
            else
            {
                bt_edit_down2_key.Text = "...";
            }

            // SOCD
            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "socd", 0);
            ts_socd.CheckedChanged -= ts_socd_CheckedChanged;
            // Only a stored 1 turns the switch off. A 0, a missing key (read as 0) or any other
            // number turns it on. ApplyFieldsToIni writes the reverse: 0 for on and 1 for off.
            ts_socd.Checked = (read_value != 1);
            ts_socd.CheckedChanged += ts_socd_CheckedChanged;

            // Mode buttons
            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "circle", 0);
            ts_circle.CheckedChanged -= ts_circle_CheckedChanged;
            ts_circle.Checked = (read_value != 0);
            ts_circle.CheckedChanged += ts_circle_CheckedChanged;

            // Runs after the default tab is checked, so SetSliders reads the default-layer values.
            // It clamps them against whatever ranges the sliders hold at this point.
            SetSliders();

            // Enabled
            read_value = IniHelpers.GetUInt32Ini(ref local_profile, section_name, "enabled", 0);
            ts_enabled.CheckedChanged -= ts_enabled_CheckedChanged;
            ts_enabled.Checked = (read_value != 0);
            ts_enabled.CheckedChanged += ts_enabled_CheckedChanged;

            // Runs last, because it reads ts_enabled and ts_enable_modifier, both set above.
            ConfigureEnabledState();
        }
        /// <summary>
        /// Sets visibility from three inputs: ts_enabled for the stick's panels, ts_enabled plus
        /// ts_enable_modifier for the layer tabs, and the gui type, read again from local_profile,
        /// for the gate row.
        /// </summary>
        private void ConfigureEnabledState()
        {
            bool disabled = !(ts_enabled.Checked);
            pn_thumbstick.Visible                       = !disabled;
            gb_binds.Visible                            = !disabled;
            bt_binds.Visible                            = !disabled;

            // The layer tabs need both an enabled stick and an enabled modifier.
            rd_modifier.Visible                         = (disabled == false && ts_enable_modifier.Checked);
            rd_default.Visible                          = (disabled == false && ts_enable_modifier.Checked);

            pn_angles.Visible                           = !disabled;
            // Fortnite basic mode hides Gate tickbox
            uint read_value = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "gui_type", (uint)GUI_TYPE.CONFIG_SIMPLE);
            GUI_TYPE gui_type = (read_value < (uint)GUI_TYPE.NUM_GUI_TYPES) ? (GUI_TYPE)read_value : GUI_TYPE.CONFIG_SIMPLE;
            // The gate row follows the same rule as SetGUIType: hidden for a disabled stick and
            // for the basic gui type. An out-of-range stored type counts as CONFIG_SIMPLE and
            // keeps the row visible.
            lb_gate.Visible                             = (disabled == false && gui_type != GUI_TYPE.FORTNITE_BASIC);
            lb_gate_square.Visible                      = (disabled == false && gui_type != GUI_TYPE.FORTNITE_BASIC);
            lb_gate_circle.Visible                      = (disabled == false && gui_type != GUI_TYPE.FORTNITE_BASIC);
            lb_info_gate_type.Visible                   = (disabled == false && gui_type != GUI_TYPE.FORTNITE_BASIC);
            ts_circle.Visible                           = (disabled == false && gui_type != GUI_TYPE.FORTNITE_BASIC);

            // The toggle-mode row follows only the modifier switch. It sits inside gb_binds, which
            // is already hidden for a disabled stick.
            ts_modifier_toggle.Visible                  = ts_enable_modifier.Checked;
            lb_modifier_toggle.Visible                  = ts_enable_modifier.Checked;
            lb_info_modifier_toggle.Visible             = ts_enable_modifier.Checked;
        }
        /// <summary>
        /// Loads the four slider values of the checked tab's layer from local_profile, clamps them
        /// into the slider ranges and writes matching text into the boxes.
        /// </summary>
        private void SetSliders()
        {
            // Detached so that the Value assignments below do not run the slider handlers. Those
            // handlers would flag changes and close an open binds panel.
            sl_strafes.ValueChanged     -= sl_strafes_ValueChanged;
            sl_diag_up.ValueChanged     -= sl_diag_up_ValueChanged;
            sl_diag_down.ValueChanged   -= sl_diag_down_ValueChanged;
            sl_speed.ValueChanged       -= sl_speed_ValueChanged;
            // Angles
            IniHelpers.GetThumbStickValues(ref local_profile, 
                                           bIsLeftThumbStick, 
                                           !rd_default.Checked, 
                                           out float strafes, out float diag_up, out float diag_down, out float speed);

            // Set min/max bounds for invalid readings
            if ((decimal)(strafes * 100) < sl_strafes.Minimum)
            {
                // Set changed, but not saved yet, for that a forced Save is needed
                bHasChanges = true;
                // An out-of-range stored value is clamped and flagged as a change, but it reaches
                // the INI only through a later ApplyFieldsToIni. For example, strafes 95.0 with a
                // 9000 maximum gives 9500 > 9000, so strafes becomes 90.00.
                strafes = (float)(sl_strafes.Minimum / 100);
            } else if ((decimal)(strafes * 100) > sl_strafes.Maximum)
            {
                bHasChanges = true;
                strafes = (float)(sl_strafes.Maximum / 100);
            }
            // The values came from the modifier layer when rd_default is unchecked, which is the
            // third argument to GetThumbStickValues, and from the default layer otherwise. Sliders
            // hold hundredths, so 63.00 becomes 6300.
            sl_strafes.Value = (decimal)(strafes * 100.0f);

            // Set min/max bounds for invalid readings
            if ((decimal)(diag_up * 100) < sl_diag_up.Minimum)
            {
                bHasChanges = true;
                diag_up = (float)(sl_diag_up.Minimum / 100);
            }
            else if ((decimal)(diag_up * 100) > sl_diag_up.Maximum)
            {
                bHasChanges = true;
                diag_up = (float)(sl_diag_up.Maximum / 100);
            }
            sl_diag_up.Value = (decimal)(diag_up * 100.0f);

            // Set min/max bounds for invalid readings
            if ((decimal)(diag_down * 100) < sl_diag_down.Minimum)
            {
                bHasChanges = true;
                diag_down = (float)(sl_diag_down.Minimum / 100);
            }
            else if ((decimal)(diag_down * 100) > sl_diag_down.Maximum)
            {
                bHasChanges = true;
                diag_down = (float)(sl_diag_down.Maximum / 100);
            }
            sl_diag_down.Value = (decimal)(diag_down * 100.0f);
            // Set min/max bounds for invalid readings
            if ((decimal)(speed * 100) < sl_speed.Minimum)
            {
                bHasChanges = true;
                // Speed is clamped against the designer's 0 to 10000 range, which
                // SetGUITypeSliderMinMax never changes.
                speed = (float)(sl_speed.Minimum / 100);
            }
            else if ((decimal)(speed * 100) > sl_speed.Maximum)
            {
                bHasChanges = true;
                speed = (float)(sl_speed.Maximum / 100);
            }
            sl_speed.Value = (decimal)(speed * 100.0f);

            // en-US formatting always uses '.' as the decimal point, which
            // parse_angle_tb_and_set_slider expects when it parses with the invariant culture.
            CultureInfo sv = new CultureInfo("en-US");
            tb_strafes.Text = strafes.ToString("0.00", sv.NumberFormat);
            tb_diag_up.Text = diag_up.ToString("0.00", sv.NumberFormat);
            tb_diag_down.Text = diag_down.ToString("0.00", sv.NumberFormat);
            tb_speed.Text = speed.ToString("0.00", sv.NumberFormat);

            sl_strafes.ValueChanged     += sl_strafes_ValueChanged;
            sl_diag_up.ValueChanged     += sl_diag_up_ValueChanged;
            sl_diag_down.ValueChanged   += sl_diag_down_ValueChanged;
            sl_speed.ValueChanged       += sl_speed_ValueChanged;
        }
        /// <summary>
        /// Writes every control of this stick into local_profile. Switches go in as 0 or 1, with
        /// SOCD inverted, and key Tags go in as bytes. The four sliders go into the checked tab's
        /// layer, converted from hundredths back to whole units.
        /// </summary>
        private void ApplyFieldsToIni()
        {
            // Save value to local_profile
            string section_name = (bIsLeftThumbStick == true) ? "left_thumb_stick" : "right_thumb_stick";
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "enabled",            (uint)((ts_enabled.Checked == true) ? 1 : 0), false);
            // A switch that is on stores 0 and one that is off stores 1, the mirror of
            // LoadGUIFromIni.
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "socd",               (uint)((ts_socd.Checked == true) ? 0 : 1), false);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "circle",             (uint)((ts_circle.Checked == true) ? 1 : 0), false);
            // Each Tag must still hold a byte here, because the (byte) unbox accepts no other
            // boxed type.
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "mod_select_key",     (byte)bt_edit_mod_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "mod_select_key2",    (byte)bt_edit_mod2_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "mod_use_toggle",     (uint)((ts_modifier_toggle.Checked == true) ? 1 : 0), false);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "left_key",           (byte)bt_edit_left_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "right_key",          (byte)bt_edit_right_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "up_key",             (byte)bt_edit_up_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "down_key",           (byte)bt_edit_down_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "left_key2",          (byte)bt_edit_left2_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "right_key2",         (byte)bt_edit_right2_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "up_key2",            (byte)bt_edit_up2_key.Tag, true);
            IniHelpers.SetUInt32Ini(ref local_profile, section_name, "down_key2",          (byte)bt_edit_down2_key.Tag, true);
            // Only the layer shown on screen is written here. The other layer was saved by
            // rd_CheckedChanged when the tab switched, if bt_apply was enabled at that moment.
            IniHelpers.SetThumbStickValues(ref local_profile, 
                                          bIsLeftThumbStick, 
                                          !rd_default.Checked, 
                                          (float)(sl_strafes.Value / 100), (float)(sl_diag_up.Value / 100), (float)(sl_diag_down.Value / 100), (float)(sl_speed.Value / 100));
        }
        /// <summary>
        /// Shows the modifier binding row, the toggle row and both layer tabs only while the
        /// modifier switch is on. Unlike ConfigureEnabledState, it ignores ts_enabled.
        /// </summary>
        private void SetModifierVisibleState()
        {
            bool state = ts_enable_modifier.Checked;
            ts_modifier_toggle.Visible  = state;
            lb_modifier_toggle.Visible  = state;
            lb_info_modifier_toggle.Visible = state;
            bt_edit_mod_key.Visible     = state;
            bt_edit_mod2_key.Visible    = state;
            bt_mod_unbind.Visible       = state;

            rd_modifier.Visible         = state;
            rd_default.Visible          = state;
        }
        #region Events
        /// <summary>
        /// Turning the modifier on opens the bind dialog for the first modifier key and keeps the
        /// switch on only if a key was chosen. Turning it off clears both modifier keys and returns
        /// to the default tab.
        /// </summary>
        private void ts_enable_modifier_CheckedChanged(object sender, EventArgs e)
        {
            // Simulate bind button click if enabling but unbound
            if (ts_enable_modifier.Checked)
            {
                // Calls the click handler directly, so the chosen scancode lands in
                // bt_edit_mod_key.Tag by the same path as a button click.
                bt_edit_key_Click(bt_edit_mod_key, EventArgs.Empty);

                // Cancelled?
                if ((byte)bt_edit_mod_key.Tag == 0)
                {
                    // A Tag still at 0 means the dialog was cancelled or returned key 0. The
                    // switch is reverted with its handler detached, so this method does not run
                    // again.
                    ts_enable_modifier.CheckedChanged -= ts_enable_modifier_CheckedChanged;
                    ts_enable_modifier.Checked = false;
                    ts_enable_modifier.CheckedChanged += ts_enable_modifier_CheckedChanged;
                    rd_default.Checked = true;      // As turning the switch off does
                    return;
                }
                else
                {
                    // Start animation when new bind was applied
                    rd_modifier_anim_step = 0;
                    // Restarting at step 0 makes the flash begin on the modifier tab.
                    // rd_CheckedChanged stops the flash once the user picks a tab.
                    timer_modifier_animation.Enabled = true;
                }
            }
            else
            {
                rd_default.Checked = true;      // Reset modifier state to normal mode
                // Both modifier keys are cleared, so ApplyFieldsToIni will store 0 for them and
                // the next LoadGUIFromIni will read the modifier as off.
                bt_edit_mod_key.Text = "...";
                bt_edit_mod_key.Tag = (byte)0;
                bt_edit_mod2_key.Text = "...";
                bt_edit_mod2_key.Tag = (byte)0;
            }

            SetModifierVisibleState();

            bHasChanges = true;
            SetButtons();
            // Repaints the control surface, which holds the tab connector lines drawn by
            // UCConfigStick_Paint.
            this.Invalidate();      // Redraw Move control / model
        }
        /// <summary>
        /// Runs every 400 ms while enabled. Steps 0 and 1 flash the modifier tab while the default
        /// tab stays plain; steps 2 and 3 do the same to the default tab. One full cycle takes 1.6
        /// s.
        /// </summary>
        private void timer_modifier_animation_Tick(object sender, EventArgs e)
        {
            // Simple on-off animation to show how to toggle between layers
            if (rd_modifier_anim_step < 2)
            {
                rd_default.ForeGroundColorChecked = MForm.cm_foreground[MForm.colorMode];
                rd_default.ForeGroundColorUnChecked = MForm.cm_foreground[MForm.colorMode];
                rd_default.BackColor = Color.Transparent;
                // step % 2 indexes the colour tables directly, so entries 0 and 1 must both exist.
                // Step 1, for example, uses cm_foreground[1] and cm_background[1].
                rd_modifier.ForeGroundColorChecked = MForm.cm_foreground[rd_modifier_anim_step % 2];
                rd_modifier.ForeGroundColorUnChecked = MForm.cm_foreground[rd_modifier_anim_step % 2];
                rd_modifier.BackColor = MForm.cm_background[rd_modifier_anim_step % 2];
            }
            else
            {
                rd_default.ForeGroundColorChecked = MForm.cm_foreground[rd_modifier_anim_step % 2];
                rd_default.ForeGroundColorUnChecked = MForm.cm_foreground[rd_modifier_anim_step % 2];
                rd_default.BackColor = MForm.cm_background[rd_modifier_anim_step % 2];
                rd_modifier.ForeGroundColorChecked = MForm.cm_foreground[MForm.colorMode];
                rd_modifier.ForeGroundColorUnChecked = MForm.cm_foreground[MForm.colorMode];
                rd_modifier.BackColor = Color.Transparent;
            }

            rd_modifier_anim_step++;
            // Wraps after step 3, so the sequence repeats 0, 1, 2, 3 until the timer is disabled.
            if (rd_modifier_anim_step == 4)
                rd_modifier_anim_step = 0;
        }
        /// <summary>
        /// Toggle mode is read from the switch at save time, so only the change flag and the
        /// buttons need updating here.
        /// </summary>
        private void ts_modifier_toggle_CheckedChanged(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();
        }
        /// <summary>
        /// Shared click handler of every key button, including calls made by hand. It shows the
        /// bind dialog modally and, on any result but Cancel, writes the chosen key's text and
        /// scancode onto the button passed as sender.
        /// </summary>
        private void bt_edit_key_Click(object sender, EventArgs e)
        {
            using (DialogChangeBind dlg_bind = new DialogChangeBind())
            {
                // Pass Theme values from active MainForm
                dlg_bind.MForm = MForm;

                // Cancel leaves the button untouched and flags no change. Any other result accepts
                // the dialog's key.
                if (dlg_bind.ShowDialog(this) == DialogResult.Cancel)
                    return;

                // Stored as a byte so that the (byte)Tag unboxing elsewhere in the class keeps
                // working.
                byte value_scancode = dlg_bind.newKey;
                (sender as Button).Text = dlg_bind.newKeyString;
                (sender as Button).Tag = value_scancode;
            }

            bHasChanges = true;
            SetButtons();
        }
        /// <summary>
        /// Clears both the main and the secondary key of a direction. When neither is bound, the
        /// click does nothing and flags no change. The right, up and down handlers below follow the
        /// same pattern.
        /// </summary>
        private void bt_left_unbind_Click(object sender, EventArgs e)
        {
            if ((byte)bt_edit_left_key.Tag != 0 || (byte)bt_edit_left2_key.Tag != 0)
            {
                bt_edit_left_key.Text = "...";
                bt_edit_left_key.Tag = (byte)0;
                bt_edit_left2_key.Text = "...";
                bt_edit_left2_key.Tag = (byte)0;

                bHasChanges = true;
                SetButtons();
            }
        }
        private void bt_right_unbind_Click(object sender, EventArgs e)
        {
            if ((byte)bt_edit_right_key.Tag != 0 || (byte)bt_edit_right2_key.Tag != 0)
            {
                bt_edit_right_key.Text = "...";
                bt_edit_right_key.Tag = (byte)0;
                bt_edit_right2_key.Text = "...";
                bt_edit_right2_key.Tag = (byte)0;

                bHasChanges = true;
                SetButtons();
            }
        }
        private void bt_up_unbind_Click(object sender, EventArgs e)
        {
            if ((byte)bt_edit_up_key.Tag != 0 || (byte)bt_edit_up2_key.Tag != 0)
            {
                bt_edit_up_key.Text = "...";
                bt_edit_up_key.Tag = (byte)0;
                bt_edit_up2_key.Text = "...";
                bt_edit_up2_key.Tag = (byte)0;
                bHasChanges = true;
                SetButtons();
            }
        }
        private void bt_down_unbind_Click(object sender, EventArgs e)
        {
            if ((byte)bt_edit_down_key.Tag != 0 || (byte)bt_edit_down2_key.Tag != 0)
            {
                bt_edit_down_key.Text = "...";
                bt_edit_down_key.Tag = (byte)0;
                bt_edit_down2_key.Text = "...";
                bt_edit_down2_key.Tag = (byte)0;

                bHasChanges = true;
                SetButtons();
            }
        }
        /// <summary>
        /// Clears both modifier keys, then runs the modifier switch handler by hand.
        /// </summary>
        private void bt_mod_unbind_Click(object sender, EventArgs e)
        {
            if ((byte)bt_edit_mod_key.Tag != 0 || (byte)bt_edit_mod2_key.Tag != 0)
            {
                bt_edit_mod_key.Text = "...";
                bt_edit_mod_key.Tag = (byte)0;
                bt_edit_mod2_key.Text = "...";
                bt_edit_mod2_key.Tag = (byte)0;

                // The switch is still on here, so the handler reopens the bind dialog for the
                // first modifier key. Choosing a key binds it again; cancelling turns the switch
                // off and returns to the default tab.
                ts_enable_modifier_CheckedChanged(ts_enable_modifier, EventArgs.Empty);

                // Refreshes visibility for whichever switch state the handler left behind.
                SetModifierVisibleState();

                bHasChanges = true;
                SetButtons();
            }
        }
        /// <summary>
        /// Handler for both layer tabs. An unchecked tab is recoloured, sent back and returns. A
        /// checked tab stops the flash, saves the sliders into the layer being left, loads the new
        /// layer and closes an open binds panel.
        /// </summary>
        private void rd_CheckedChanged(object sender, EventArgs e)
        {
            // Draw based on state
            (sender as RadioButton).ForeColor = ((sender as RadioButton).Checked) ? MForm.cm_foreground[MForm.colorMode] : MForm.cm_foreground_non_selected[MForm.colorMode];                
            // The checked tab uses the foreground colour and an unchecked tab the non-selected
            // colour.
            if ((sender as RadioButton).Checked == false)       // Unchecked
                Controls.SetChildIndex((sender as RadioButton), -1);
            if ((sender as RadioButton).Checked == false)       // Unchecked button will re-fire event
                return;

            // Stop animating once a tab is clicked as new state is set
            if (timer_modifier_animation.Enabled == true)
            {
                // Resetting both tabs' colours undoes whatever flash step the timer left behind.
                timer_modifier_animation.Enabled = false;
                K2XColor.SetColor_TabRadioButton(MForm, ref rd_default);
                K2XColor.SetColor_TabRadioButton(MForm, ref rd_modifier);
            }

            // Save current state before loading new one
            if (bt_apply.Enabled == true)
                IniHelpers.SetThumbStickValues(ref local_profile, 
                                              bIsLeftThumbStick, 
                                              !rd_modifier.Checked, 
                                              (float)(sl_strafes.Value / 100), (float)(sl_diag_up.Value / 100), (float)(sl_diag_down.Value / 100), (float)(sl_speed.Value / 100));

            // The save above passes !rd_modifier.Checked, which names the layer being left. On
            // switching to the modifier tab it is false, so the sliders go into the default layer
            // before SetSliders loads the modifier layer. It saves only while bt_apply is enabled.
            SetSliders();
            // Repaints the canvas with the newly loaded angles.
            pn_angles.Invalidate();

            if (gb_binds.Enabled)
                bt_binds_Click(bt_binds, EventArgs.Empty);
        }
        /// <summary>
        /// Draws two 80-pixel gradient lines leading away from the outer edges of the tabs along
        /// their top edge. Each fades from a half-transparent background colour to full foreground
        /// at the tab. It draws only while the tabs are visible and the stick is enabled.
        /// </summary>
        void UCConfigStick_Paint(object sender, PaintEventArgs e)
        {
            if (rd_default.Visible && ts_enabled.Checked)
            {
                int pen_length = 80;
                PointF start;
                PointF stop;
                Pen pen;

                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                // Modifier
                start = new PointF(rd_default.Location.X - pen_length, rd_default.Location.Y);
                stop = new PointF(rd_default.Location.X, rd_default.Location.Y);
                // The gradient spans 81 pixels, one more than the line, so the whole line lies
                // inside a single run of the gradient.
                LinearGradientBrush lgb = new LinearGradientBrush(new PointF(rd_default.Location.X - pen_length - 1, rd_default.Location.Y),
                                                                  stop,
                                                                  Color.FromArgb(128, MForm.cm_background[MForm.colorMode]),
                                                                  Color.FromArgb(255, MForm.cm_foreground[MForm.colorMode]));
                pen = new Pen(lgb);
                pen.Width = 1.5f;
                pen.Alignment = PenAlignment.Center;
                e.Graphics.DrawLine(pen, start, stop);
                pen.Dispose();
                lgb.Dispose();

                // Mirror image for the modifier tab: the line runs from 80 pixels right of its
                // right edge (X + Width - 1) back to that edge.
                start = new PointF(rd_modifier.Location.X + rd_modifier.Width - 1 + pen_length, rd_modifier.Location.Y);
                stop = new PointF(rd_modifier.Location.X + rd_modifier.Width - 1, rd_modifier.Location.Y);
                LinearGradientBrush lgb3 = new LinearGradientBrush(new PointF(rd_modifier.Location.X + rd_modifier.Width - 1 + pen_length + 1, rd_modifier.Location.Y),
                                                              stop,
                                                              Color.FromArgb(128, MForm.cm_background[MForm.colorMode]),
                                                              Color.FromArgb(255, MForm.cm_foreground[MForm.colorMode]));
                pen = new Pen(lgb3);
                pen.Width = 1.5f;
                pen.Alignment = PenAlignment.Center;
                e.Graphics.DrawLine(pen, start, stop);
                pen.Dispose();
                lgb3.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Replaces the default group box look. The box is cleared to the page background and given
        /// a one-pixel border in the non-selected colour.
        /// </summary>
        private void groupBox_Paint(object sender, PaintEventArgs e)
        {
            GroupBox box = sender as GroupBox;
            DrawGroupBox(box, e.Graphics, MForm.cm_foreground_non_selected[MForm.colorMode], MForm.cm_foreground_non_selected[MForm.colorMode]);
        }
        private void DrawGroupBox(GroupBox box, System.Drawing.Graphics g, Color textColor, Color borderColor)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Clearing with this.BackColor wipes the standard frame and caption area before the
            // border is drawn.
            g.Clear(this.BackColor);

            // Width and height minus 1 keep the right and bottom edges inside the client area. The
            // 311 x 290 box draws its border from 0,0 to 310,289.
            System.Drawing.Rectangle borderRect = new Rectangle(box.ClientRectangle.X,
                                                                  box.ClientRectangle.Y,
                                                                  box.ClientRectangle.Width - 1,
                                                                  box.ClientRectangle.Height - 1);
            Pen linePen = new Pen(borderColor);
            g.DrawRectangle(linePen, borderRect);
            linePen.Dispose();
        }
        /// <summary>
        /// Draws one direction. When speed is positive it draws a 3.5-pixel line from the centre to
        /// endLine, then an end-point dot in brush b, 12 pixels across and centred on endLine.
        /// </summary>
        private void pn_angles_draw_direction(PaintEventArgs e, float speed, Brush b, PointF gradientStart, PointF centerPoint, PointF endLine, Color c)
        {
            // At zero speed no line is drawn, only the dot.
            if (speed > 0.0f)
            {
                LinearGradientBrush lbc;
                Pen pen;
                // gradientStart is endLine reflected through the centre. The visible half from the
                // centre therefore starts midway between the faded background and colour c, and
                // reaches full c at its end.
                lbc = new LinearGradientBrush(gradientStart,
                                              endLine,
                                              Color.FromArgb(128, MForm.cm_background[MForm.colorMode]),
                                              c);
                pen = new Pen(lbc);
                pen.Width = 3.5f;
                pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Center;
                e.Graphics.DrawLine(pen, centerPoint.X, centerPoint.Y, endLine.X, endLine.Y);
                pen.Dispose();
                lbc.Dispose();
            }

            // The dot waits until SetColorMode has created the brushes; strafesBrush is null
            // before then.
            if (strafesBrush != null)
                e.Graphics.FillEllipse(b, endLine.X - 6, endLine.Y - 6, 12, 12);
        }

        /// <summary>
        /// Paints the stick preview: the gate outline, a centre cross, each of the three angles as
        /// a mirrored pair of directions, and, for the left stick, a model image faded by speed.
        /// </summary>
        private void pn_angles_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // thumbstick range rectangle
            float padding = 8.0f;
            // The 262 x 262 panel, inset by 8 on each side, gives a 246 x 246 rect at 8,8 with its
            // centre at 131,131.
            RectangleF rect = new RectangleF(0, 0, pn_angles.Width, pn_angles.Height);
            rect.Inflate(-padding, -padding);

            // calculate center point
            PointF centerPoint = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);

            if (circlePen != null)
            {
                GraphicsPath gpath = new GraphicsPath();
                // The outline follows the switch state, not the INI, so the preview changes before
                // the change is applied.
                if (ts_circle.Checked)      // Round circle
                {
                    gpath.AddEllipse(rect);
                }
                else                        // Square box
                {
                    gpath.AddRectangle(rect);
                }
                gpath.CloseFigure();
                e.Graphics.DrawPath(circlePen, gpath);
                gpath.Dispose();
            }
            // draw cross
            if (crossPen != null)
            {
                // Horizontal, then vertical, line through the centre of the gate.
                e.Graphics.DrawLine(crossPen, rect.X, rect.Y + rect.Height / 2, rect.X + rect.Width, rect.Y + rect.Height / 2);
                e.Graphics.DrawLine(crossPen, rect.X + rect.Width / 2, rect.Y, rect.X + rect.Width / 2, rect.Y + rect.Height);
            }

            // Figure case speed is zero and hide both system sides
            float speed = (float)(sl_speed.Value / 100);
            // Half the rect width is the stick's reach in pixels, ±123 at the designer size.
            // TransformDirection maps an angle and speed into offsets within that reach.
            int stick_min = -(int)(rect.Width / 2);
            int stick_max = (int)(rect.Width / 2);

            // Get points offset
            IniHelpers.TransformDirection((float)(sl_strafes.Value / 100), speed, ts_circle.Checked, stick_min, stick_max, out float offset_x, out float offset_y);
            // Each angle is drawn twice, ending at (centre.X + x, centre.Y - y) and at (centre.X -
            // x, centre.Y - y). The two are mirror images across the vertical axis, and each
            // call's gradient starts at its own end point reflected through the centre.
            pn_angles_draw_direction(e, speed, strafesBrush,
                                             new PointF(centerPoint.X - offset_x, centerPoint.Y + offset_y),
                                             centerPoint,
                                             new PointF(centerPoint.X + offset_x, centerPoint.Y - offset_y),
                                             Color.FromArgb(128, sl_strafes.ThumbInnerColor));

            pn_angles_draw_direction(e, speed, strafesBrush,
                                             new PointF(centerPoint.X + offset_x, centerPoint.Y + offset_y),
                                             centerPoint,
                                             new PointF(centerPoint.X - offset_x, centerPoint.Y - offset_y),
                                             Color.FromArgb(128, sl_strafes.ThumbInnerColor));

            // Get points offset
            IniHelpers.TransformDirection((float)(sl_diag_up.Value / 100), speed, ts_circle.Checked, stick_min, stick_max, out offset_x, out offset_y);
            pn_angles_draw_direction(e, speed, diagUpBrush,
                                             new PointF(centerPoint.X - offset_x, centerPoint.Y + offset_y),
                                             centerPoint,
                                             new PointF(centerPoint.X + offset_x, centerPoint.Y - offset_y),
                                             Color.FromArgb(128, sl_diag_up.ThumbInnerColor));

            pn_angles_draw_direction(e, speed, diagUpBrush,
                                             new PointF(centerPoint.X + offset_x, centerPoint.Y + offset_y),
                                             centerPoint,
                                             new PointF(centerPoint.X - offset_x, centerPoint.Y - offset_y),
                                             Color.FromArgb(128, sl_diag_up.ThumbInnerColor));

            // Get points offset
            IniHelpers.TransformDirection((float)(sl_diag_down.Value / 100), speed, ts_circle.Checked, stick_min, stick_max, out offset_x, out offset_y);
            pn_angles_draw_direction(e, speed, diagDownBrush,
                                             new PointF(centerPoint.X - offset_x, centerPoint.Y + offset_y),
                                             centerPoint,
                                             new PointF(centerPoint.X + offset_x, centerPoint.Y - offset_y),
                                             Color.FromArgb(128, sl_diag_down.ThumbInnerColor));

            pn_angles_draw_direction(e, speed, diagDownBrush,
                                             new PointF(centerPoint.X + offset_x, centerPoint.Y + offset_y),
                                             centerPoint,
                                             new PointF(centerPoint.X - offset_x, centerPoint.Y - offset_y),
                                             Color.FromArgb(128, sl_diag_down.ThumbInnerColor));

            // Fade the model with the speed
            if (bIsLeftThumbStick)
            {
                // Only the left stick shows the model, and its alpha drops below 65 % speed.
                float opacity = 0.75f;
                float factor = 1.0f;
                // Below Value 6500 the factor is Value / 65 / 100, floored at 0.1. Value 3250
                // gives 0.5 and opacity 0.375; Value 300 gives 0.046, raised to 0.1, for opacity
                // 0.075. At 6500 and above, opacity stays 0.75.
                if (sl_speed.Value < 6500)
                {
                    factor = (float)(sl_speed.Value / 65) / 100;
                    if (factor < 0.1f)
                        factor = 0.1f;
                }
                opacity = opacity * factor;

                ColorMatrix cm = new ColorMatrix();
                // Matrix33 scales the alpha channel. The rest of the new matrix is the identity,
                // so the colours themselves are unchanged.
                cm.Matrix33 = opacity;
            
                ImageAttributes ia = new ImageAttributes();
                ia.SetColorMatrix(cm);
                // Centred horizontally, with its top 0.75 of the image height above the centre, so
                // the point three quarters down the image sits on the cross.
                Rectangle modelRect = new Rectangle((int)(centerPoint.X - ((float)model_image_width * 0.5f)), (int)(centerPoint.Y - (float)model_image_height * 0.75f), model_image_width, model_image_height);
                e.Graphics.DrawImage(Properties.Resources.model, modelRect, 0, 0, model_image_width, model_image_height, System.Drawing.GraphicsUnit.Pixel, ia);
                ia.Dispose();
            }
        }

        #region Events   
        /// <summary>
        /// Mirrors the slider into its text box, rounded to two decimals. It then repaints the
        /// canvas, flags the change and closes the binds panel if it is open. The other three
        /// slider handlers work the same way.
        /// </summary>
        private void sl_speed_ValueChanged(object sender, EventArgs e)
        {
            float value = (float)(sl_speed.Value / 100);
            // Adding 0.005 before truncating to hundredths rounds half up and absorbs float error,
            // so 62.99999 becomes 63.00.
            value = (float)((uint)((value + 0.005f) * 100) / 100.0f);

            CultureInfo sv = new CultureInfo("en-US");
            tb_speed.Text = value.ToString("0.00", sv.NumberFormat);

            pn_angles.Invalidate();
            bHasChanges = true;
            SetButtons();

            // bt_binds_Click flips the panel state, so with the panel open this call starts the
            // closing slide.
            if (gb_binds.Enabled)
                bt_binds_Click(bt_binds, EventArgs.Empty);
        }
        private void sl_strafes_ValueChanged(object sender, EventArgs e)
        {
            float value = (float)(sl_strafes.Value / 100);
            value = (float)((uint)((value + 0.005f) * 100) / 100.0f);

            CultureInfo sv = new CultureInfo("en-US");
            tb_strafes.Text = value.ToString("0.00", sv.NumberFormat);

            pn_angles.Invalidate();
            bHasChanges = true;
            SetButtons();

            if (gb_binds.Enabled == true)
                bt_binds_Click(bt_binds, EventArgs.Empty);
        }
        private void sl_diag_up_ValueChanged(object sender, EventArgs e)
        {
            float value = (float)(sl_diag_up.Value / 100);
            value = (float)((uint)((value + 0.005f) * 100) / 100.0f);

            CultureInfo sv = new CultureInfo("en-US");
            tb_diag_up.Text = value.ToString("0.00", sv.NumberFormat);

            pn_angles.Invalidate();
            bHasChanges = true;
            SetButtons();

            if (gb_binds.Enabled)
                bt_binds_Click(bt_binds, EventArgs.Empty);
        }
        private void sl_diag_down_ValueChanged(object sender, EventArgs e)
        {
            float value = (float)(sl_diag_down.Value / 100);
            value = (float)((uint)((value + 0.005f) * 100) / 100.0f);

            CultureInfo sv = new CultureInfo("en-US");
            tb_diag_down.Text = value.ToString("0.00", sv.NumberFormat);

            pn_angles.Invalidate();
            bHasChanges = true;
            SetButtons();

            if (gb_binds.Enabled)
                bt_binds_Click(bt_binds, EventArgs.Empty);
        }

        /// <summary>
        /// Parses a text box with the invariant culture and moves the slider to it, clamped to the
        /// slider's range. The box is rewritten from the slider only when the text did not parse or
        /// had to be clamped.
        /// </summary>
        private void parse_angle_tb_and_set_slider(ref TextBox tb, ref ColorSlider.ColorSlider cs)
        {
            bool ParseOk = float.TryParse(tb.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out float angle);
            if (ParseOk)
            {
                decimal decAngle = (decimal)angle;
                // For a 4500 to 9000 slider, "95" gives 9500 > 9000, so the slider goes to 9000,
                // ParseOk turns false and the box then reads "90.00". A valid "63.4" sets 6340 and
                // leaves the text as typed.
                if ((decAngle * 100) < cs.Minimum)
                {
                    ParseOk = false;
                    decAngle = cs.Minimum / 100;
                }
                else if ((decAngle * 100) > cs.Maximum)
                {
                    ParseOk = false;
                    decAngle = cs.Maximum / 100;
                }

                cs.Value = decAngle * 100;
                pn_angles.Invalidate();
                // Every value that parses, clamped or not, flags a change, even one equal to the
                // current slider value.
                bHasChanges = true;
                SetButtons();
            }

            // Unparsable text such as "abc" leaves the slider where it was, and its current value
            // is written back into the box.
            if (ParseOk == false)
            {
                // Same half-up rounding to hundredths as the slider handlers use.
                float new_angle = (float)(cs.Value / 100) + 0.005f;
                new_angle = (float)((uint)(new_angle * 100) / 100.0f);
                CultureInfo sv = new CultureInfo("en-US");
                tb.Text = new_angle.ToString("0.00", sv.NumberFormat);
            }
        }

        /// <summary>
        /// Applies the typed diagonal-up angle when the box loses focus. The slider handler stays
        /// detached during the update, because parse_angle_tb_and_set_slider already redraws and
        /// flags, and the handler would overwrite the typed text and toggle the binds panel.
        /// </summary>
        private void tb_diag_up_Leave(object sender, EventArgs e)
        {
            // Prevent re-enter trip
            sl_diag_up.ValueChanged -= sl_diag_up_ValueChanged;
            parse_angle_tb_and_set_slider(ref tb_diag_up, ref sl_diag_up);
            sl_diag_up.ValueChanged += sl_diag_up_ValueChanged;
        }
        /// <summary>
        /// Return applies the box at once and then drops focus; other keys pass through to the text
        /// box untouched.
        /// </summary>
        private void tb_diag_up_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Prevent NotifySound 
                tb_diag_up_Leave(tb_diag_up, EventArgs.Empty);

                e.Handled = true;
                e.SuppressKeyPress = true;

                // Release focus
                this.ActiveControl = null;
            }
        }

        /// <summary>
        /// Same as tb_diag_up_Leave, for the strafes box and slider.
        /// </summary>
        private void tb_strafes_Leave(object sender, EventArgs e)
        {
            // Prevent re-enter trip
            sl_strafes.ValueChanged -= sl_strafes_ValueChanged;
            parse_angle_tb_and_set_slider(ref tb_strafes, ref sl_strafes);
            sl_strafes.ValueChanged += sl_strafes_ValueChanged;
        }

        private void tb_strafes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Prevent NotifySound 
                tb_strafes_Leave(tb_strafes, EventArgs.Empty);

                e.Handled = true;
                e.SuppressKeyPress = true;

                // Release focus
                this.ActiveControl = null;
            }
        }

        /// <summary>
        /// Same as tb_diag_up_Leave, for the diagonal-down box and slider.
        /// </summary>
        private void tb_diag_down_Leave(object sender, EventArgs e)
        {
            // Prevent re-enter trip
            sl_diag_down.ValueChanged -= sl_diag_down_ValueChanged;
            parse_angle_tb_and_set_slider(ref tb_diag_down, ref sl_diag_down);
            sl_diag_down.ValueChanged += sl_diag_down_ValueChanged;
        }

        private void tb_diag_down_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Prevent NotifySound 
                tb_diag_down_Leave(tb_diag_down, EventArgs.Empty);

                e.Handled = true;
                e.SuppressKeyPress = true;

                // Release focus
                this.ActiveControl = null;
            }
        }

        /// <summary>
        /// Speed goes through the same parser; its 0 to 10000 slider range accepts text from 0 to
        /// 100.00.
        /// </summary>
        private void tb_speed_Leave(object sender, EventArgs e)
        {
            // Prevent re-enter trip
            sl_speed.ValueChanged -= sl_speed_ValueChanged;
            parse_angle_tb_and_set_slider(ref tb_speed, ref sl_speed);
            sl_speed.ValueChanged += sl_speed_ValueChanged;
        }

        private void tb_speed_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Prevent NotifySound 
                tb_speed_Leave(tb_speed, EventArgs.Empty);

                e.Handled = true;
                e.SuppressKeyPress = true;

                // Release focus
                this.ActiveControl = null;
            }
        }
        #endregion

        /// <summary>
        /// SOCD is read from the switch at save time, so only the change flag and the buttons need
        /// updating.
        /// </summary>
        private void ts_socd_CheckedChanged(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();
        }
        /// <summary>
        /// Re-evaluates which panels show, and repaints the control surface so the tab connector
        /// lines appear or vanish with the switch.
        /// </summary>
        private void ts_enabled_CheckedChanged(object sender, EventArgs e)
        {
            bHasChanges = true;
            SetButtons();

            ConfigureEnabledState();
            this.Invalidate();
        }

        /// <summary>
        /// Reapplies the slider ranges for the gate shape taken from the switch, since
        /// local_profile still holds the old shape until apply. The handlers are detached
        /// meanwhile, as in SetGUIType.
        /// </summary>
        private void ts_circle_CheckedChanged(object sender, EventArgs e)
        {

            // Change for (circle) gate type
            sl_strafes.ValueChanged -= sl_strafes_ValueChanged;
            sl_diag_up.ValueChanged -= sl_diag_up_ValueChanged;
            sl_diag_down.ValueChanged -= sl_diag_down_ValueChanged;
            sl_speed.ValueChanged -= sl_speed_ValueChanged;

            uint gui_type_val = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "gui_type", (uint)GUI_TYPE.CONFIG_SIMPLE);
            GUI_TYPE gui_type = (gui_type_val < (uint)GUI_TYPE.NUM_GUI_TYPES) ? (GUI_TYPE)gui_type_val : GUI_TYPE.CONFIG_SIMPLE;

            uint emulate = IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0);

            bool b_circle = ts_circle.Checked;

            SetGUITypeSliderMinMax(gui_type, emulate, b_circle);

            sl_strafes.ValueChanged += sl_strafes_ValueChanged;
            sl_diag_up.ValueChanged += sl_diag_up_ValueChanged;
            sl_diag_down.ValueChanged += sl_diag_down_ValueChanged;
            sl_speed.ValueChanged += sl_speed_ValueChanged;

            // The gate shape itself is saved later from ts_circle.Checked in ApplyFieldsToIni.
            bHasChanges = true;
            SetButtons();

            // Update drawing
            pn_angles.Invalidate();
        }

        /// <summary>
        /// Moves the three angle sliders to 63, 90 and 135 degrees, in hundredths, and leaves speed
        /// alone. The slider handlers stay attached, so each assignment that changes a value
        /// updates its box and the canvas.
        /// </summary>
        private void bt_reset_angles_default_Click(object sender, EventArgs e)
        {
            // Set recommended/default settings
            if (IniHelpers.GetUInt32Ini(ref local_profile, "settings", "emulate", 0) == 0)
                sl_diag_up.Value = 6300;
            else
                sl_diag_up.Value = 6300;

            sl_strafes.Value = 9000;
            sl_diag_down.Value = 13500;

            // Force change
            bHasChanges = true;
            // The explicit flag also covers a click when the sliders already hold these values.
            SetButtons();
        }


        /// <summary>
        /// Flips gb_binds.Enabled, which serves as the panel's open or closed state for the whole
        /// class, and starts the slide. Other handlers call this to close an open panel.
        /// </summary>
        private void bt_binds_Click(object sender, EventArgs e)
        {
            // Reverse
            if (gb_binds.Enabled == true)
            {
                gb_binds.Enabled = false;
            }
            else
            {
                gb_binds.Enabled = true;
            }
            // Starting the timer during a slide reverses it from the current position, because
            // each tick measures distance from bt_binds's present X.
            timer_binds_animation.Enabled = true;
        }

        /// <summary>
        /// Every 16 ms, moves bt_binds, with gb_binds attached at its right edge, 40 % of the
        /// remaining distance toward x 304 (open) or x 616 (closed). Each step is at least one
        /// pixel, and the timer stops on arrival.
        /// </summary>
        private void timer_binds_animation_Tick(object sender, EventArgs e)
        {
            // Swing Binds group box in or out
            int pos = 0;
            int new_location_offset_x = 0;
            int anim_range = 0;
            int anim_done = 0;
            if (gb_binds.Enabled == true)
            {
                pos = 616;
                new_location_offset_x = 304;
                anim_range = pos - new_location_offset_x;
                // anim_range - anim_done is the distance still to go. Opening from 616, range 312
                // and done 0 give a 124-pixel step to 492; then 188 left gives 75, to 417; and so
                // on down to one-pixel steps.
                anim_done = pos - bt_binds.Location.X;
            }
            else
            {
                pos = 304;
                new_location_offset_x = 616;
                anim_range = new_location_offset_x - pos;
                anim_done = bt_binds.Location.X - pos;
            }

            if (bt_binds.Location.X != new_location_offset_x)
            {
                // 40% mocing speed at a time
                int anim = (int)((float)(anim_range - anim_done) * 0.4f) ;
                // Once at least one pixel remains, the step never exceeds the remaining distance,
                // so X lands exactly on the target and the equality checks end the slide.
                if (anim < 1)
                    anim = 1;

                // When moving left, swap animaion offset
                int anim_direction = (gb_binds.Enabled == true)?-1:+1;

                // Binds Group box drawn OUTSIDE MAIN form on purpose, keep it hidden behind Tabs control
                gb_binds.Location = new Point(bt_binds.Location.X + bt_binds.Width + (anim * anim_direction) - 1, bt_binds.Location.Y + 2);
                // gb_binds was placed from the X before this move plus the same step. Both end the
                // tick with the box starting one pixel left of the button's right edge and two
                // pixels lower.
                bt_binds.Location = new Point(bt_binds.Location.X + (anim * anim_direction), bt_binds.Location.Y);
            }

            if (bt_binds.Location.X == new_location_offset_x)
            {
                // On arrival the timer stops, and an opened panel is repainted at once with
                // Refresh.
                timer_binds_animation.Enabled = false;
                if (gb_binds.Enabled == true)
                    gb_binds.Refresh();
            }
        }
        /// <summary>
        /// Opens the profiles web page through K2XCommon.LaunchWebsite; the label and the icon
        /// share this handler.
        /// </summary>
        private void on_download_MouseClick(object sender, MouseEventArgs e)
        {
            K2XCommon.LaunchWebsite("https://www.profiles.example/keys2xinput/profiles/?utm_source=application&utm_medium=profiles");
        }
        /// <summary>
        /// Hovering during the parked phase, when the interval equals pn_download_stayup_time,
        /// disables and re-enables the timer. That restarts its countdown and keeps the banner up
        /// for another full 10 seconds.
        /// </summary>
        private void on_download_MouseHover(object sender, EventArgs e)
        {
            // Refresh
            if (timer_download_pro_settings_animation.Interval == pn_download_stayup_time)
            {
                timer_download_pro_settings_animation.Enabled = false;
                timer_download_pro_settings_animation.Interval = pn_download_stayup_time;
                timer_download_pro_settings_animation.Enabled = true;
            }
        }
        /// <summary>
        /// Drives the banner through pn_download_anim_seq. The first tick, after 1 s, switches to
        /// 40 ms and state 1, sliding label and icon up. On arrival, state 2 waits
        /// pn_download_stayup_time. The next tick disables the icon, enters state 3 and slides the
        /// label back down. On arrival the timer stops and the state becomes -1.
        /// </summary>
        private void timer_download_pro_settings_animation_Tick(object sender, EventArgs e)
        {
            // Download pro settings clickable text animation and popup act
            // Only shown for the left stick
            if (bIsLeftThumbStick == false)
            {
                // The right stick stops the timer on its first tick, so the banner never appears
                // there.
                timer_download_pro_settings_animation.Enabled = false;
                return;
            }

            if (pn_download_anim_seq == 0)
            {
                timer_download_pro_settings_animation.Interval = 40;
                pn_download_anim_seq = 1;
            }

            if (pn_download_anim_seq == 2)
            {
                timer_download_pro_settings_animation.Interval = 40;        // forward time
                // The disabled icon also serves as the direction flag: anim_direction below moves
                // down while pb_download is disabled and up otherwise.
                pb_download.Enabled = false;
                pn_download_anim_seq = 3;
            }

            // Slide download text in or out
            int pos = 0;
            int new_location_offset_y = 0;
            int anim_range = 0;
            int anim_done = 0;
            // The state changes above still happen, but nothing moves while bt_apply is visible;
            // the slide resumes on a later tick once it hides.
            if (bt_apply.Visible)       // Cannot do both download and apply
                return;
            
            if (pn_download_anim_seq != 1)
            {
                // With the label's 32-pixel height, the shown position is Height - 36 and the
                // hidden one is Height.
                pos = this.Height - lb_download.Height - 4;
                new_location_offset_y = this.Height;
                anim_range = new_location_offset_y - pos;
                anim_done = lb_download.Location.Y - pos;
            }
            else
            {
                pos = this.Height;
                new_location_offset_y = this.Height - lb_download.Height - 4;
                anim_range = pos - new_location_offset_y;
                anim_done = pos - lb_download.Location.Y;
            }

            if (lb_download.Location.Y != new_location_offset_y)
            {
                // 20% mocing speed at a time
                int anim = (int)((float)(anim_range - anim_done) * 0.2f);
                // 20 % of the remaining distance, at least one pixel, so the label reaches its
                // target exactly, as in the binds animation.
                if (anim < 1)
                    anim = 1;

                // When moving down, swap animaion offset
                int anim_direction = (pb_download.Enabled == false)?1:-1;

                lb_download.Location = new Point(lb_download.Location.X, lb_download.Location.Y + (anim * anim_direction));
                // Only the rise moves the icon; on the way down the label slides alone.
                if (pn_download_anim_seq == 1)
                    pb_download.Location = new Point(pb_download.Location.X, pb_download.Location.Y + (anim * anim_direction));
            }

            if (lb_download.Location.Y == new_location_offset_y)
            {
                // 2-phase
                if (pn_download_anim_seq == 1)
                {
                    // Switching to the stay-up interval makes the next tick come after 10 s, where
                    // state 2 starts the descent.
                    pn_download_anim_seq = 2;
                    timer_download_pro_settings_animation.Interval = pn_download_stayup_time;        // forward time
                }
                else
                {
                    timer_download_pro_settings_animation.Enabled = false;
                    pb_download.Enabled = true;
                    // The timer is off and its interval is no longer the stay-up time, so the
                    // hover handler does not restart it and the banner stays finished.
                    pn_download_anim_seq = -1;
                }
            }
        }

        /// <summary>
        /// Scrolls bt_binds's text one pixel left every 32 ms, between +range and -range, wrapping
        /// back to the right end. It pauses 1 s each time the text passes the centre.
        /// </summary>
        private void timer_first_install_Tick(object sender, EventArgs e)
        {
            // Scroll the binds button text to draw attention
            int animation_range = (int)((float)bt_binds.Width * 0.65f);     // 65% so it stays within limit
            Point offset_loc = bt_binds.textPlacing;

            // Animate
            if (offset_loc.X <= (-animation_range))
                offset_loc.X = animation_range;
            else
                offset_loc.X--;
            // Point is a value type, so the changed copy has to be written back to textPlacing.
            bt_binds.textPlacing = offset_loc;
            // Invalidate makes the button repaint at the new offset.
            bt_binds.Invalidate();

            // Pause when the text is centered
            if (offset_loc.X == 0)
                timer_first_install.Interval = 1000;
            else
                timer_first_install.Interval = 32;
        }

    }
}

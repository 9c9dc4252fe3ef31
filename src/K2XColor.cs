/*
 * Applies colors and shapes to the program's custom controls from palette arrays held on MainForm.
 * Every method indexes those arrays with f.colorMode and uses 1 - f.colorMode for the opposite
 * entry, so colorMode is expected to be 0 or 1. The methods only assign properties on the control
 * passed in and keep no state, so a control is restyled by calling its method again after
 * colorMode changes.
 */
using gui_controls;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace keys2xinput_gui
{
	public static class K2XColor
	{

		/// <summary>
		/// Text uses the other mode's foreground so it contrasts with the bind background; a Height
		/// of 28 gives a corner radius of 28 / 1.75 = 16.
		/// </summary>
		public static void SetColor_BindButton(MainForm f, ref RoundButton rb)
		{
			rb.backColor = f.cm_bind_buttons_background[f.colorMode];
			rb.hoverColor = f.cm_bind_buttons_hover[f.colorMode];
			rb.pressedColor = Color.FromArgb(86, 84, 97);
			rb.disabledColor = Color.FromArgb(86, 84, 97);
			rb.ForeColor = f.cm_foreground[1 - f.colorMode];
			rb.cornerRadius = rb.Height / 1.75f;
		}

		/// <summary>
		/// Shows only an icon: Text is cleared, and the icon with dmode in its name is used when
		/// colorMode is 1. The thin inset border keeps the outline inside the control bounds.
		/// </summary>
		public static void SetColor_UnBindButton(MainForm f, ref RoundButton rb)
		{
			rb.backColor = f.cm_background[f.colorMode];
			rb.hoverColor = Color.IndianRed;
			rb.pressedColor = Color.FromArgb(86, 84, 97);
			rb.disabledColor = Color.FromArgb(86, 84, 97);
			rb.borderColor = f.cm_foreground_non_selected[f.colorMode];
			rb.borderThickness = 0.5f;
			rb.borderAlignment = PenAlignment.Inset;
			rb.cornerRadius = rb.Height / 1.75f;
			rb.Image = (f.colorMode == 1) ? Properties.Resources.icons8_delete_dmode_16 : Properties.Resources.icons8_delete_lmode_16;
			rb.Text = string.Empty;
		}

		/// <summary>
		/// Sets the same values as SetColor_BindButton.
		/// </summary>
		public static void SetColor_NavButton(MainForm f, ref RoundButton rb)
		{
			rb.backColor = f.cm_bind_buttons_background[f.colorMode];
			rb.hoverColor = f.cm_bind_buttons_hover[f.colorMode];
			rb.pressedColor = Color.FromArgb(86, 84, 97);
			rb.disabledColor = Color.FromArgb(86, 84, 97);
			rb.ForeColor = f.cm_foreground[1 - f.colorMode];
			rb.cornerRadius = rb.Height / 1.75f;
		}

		/// <summary>
		/// Swaps the usual roles, with foreground as back color and background as text, and draws
		/// text vertically. Only the left corners are rounded, with a radius equal to the width.
		/// </summary>
		public static void SetColor_StickBindsButton(MainForm f, ref RoundButton rb)
		{
			rb.backColor = f.cm_foreground[f.colorMode];
			rb.ForeColor = f.cm_background[f.colorMode];
			rb.hoverColor = f.cm_bind_buttons_hover[f.colorMode];
			rb.pressedColor = Color.FromArgb(86, 84, 97);
			rb.disabledColor = Color.FromArgb(86, 84, 97);
			rb.borderColor = f.cm_bind_buttons_background[1 - f.colorMode];
			rb.cornerRadius = rb.Width * 1.0f;
			rb.topRightRound = false;
			rb.BottomRightRound = false;
			rb.borderThickness = 1;
			rb.verticalText = true;
		}

		public static void SetColor_MainMenuButton(MainForm f, ref RoundButton rb)
		{
			rb.backColor = f.cm_background[f.colorMode];
			rb.hoverColor = Color.FromArgb(59, 57, 69);
			rb.pressedColor = Color.FromArgb(86, 84, 97);
			rb.disabledColor = f.cm_background[f.colorMode];
			// Enabled is read at this moment, so this method must run again after Enabled changes;
			// a disabled button gets the full foreground over a plain background.
			rb.ForeColor = (!rb.Enabled)? f.cm_foreground[f.colorMode]: f.cm_foreground_non_selected[f.colorMode];
			rb.cornerRadius = rb.Height / 1.75f;
		}

		public static void SetColor_TitleMenuButton(MainForm f, ref RoundButton rb)
		{
			// colorMode 0 picks image_list_lmode and any other value picks image_list_dmode; hover
			// and press both use the opposite mode's background over a transparent base.
			rb.ImageList = (f.colorMode == 0) ? f.image_list_lmode : f.image_list_dmode;
			rb.ForeColor = f.cm_foreground[f.colorMode];
			rb.backColor = Color.Transparent;
			rb.hoverColor = f.cm_background[1 - f.colorMode];
			rb.pressedColor = f.cm_background[1 - f.colorMode];
			rb.disabledColor = Color.Transparent;
			rb.cornerRadius = rb.Height / 3.0f;
			rb.baseInflate = 0f;
		}

		/// <summary>
		/// The bar colors copy the elapsed colors set just above, so both parts of the track look
		/// alike, and the thumb outer color takes whatever inner color the slider already has.
		/// </summary>
		public static void SetColor_ColorSlider(MainForm f, ref ColorSlider.ColorSlider cs)
		{
			// Elapsed top pen color
			cs.ElapsedPenColorTop = f.cm_foreground_non_selected[f.colorMode];
			// Elapsed inner color
			cs.ElapsedInnerColor = f.cm_foreground_non_selected[1 - f.colorMode];
			// Elapsed bottom pen color
			cs.ElapsedPenColorBottom = f.cm_background[f.colorMode];

			// Bar pen color top
			cs.BarPenColorTop = cs.ElapsedPenColorTop;
			// Bar inner color
			cs.BarInnerColor = cs.ElapsedInnerColor;
			// Bar pen color bottom
			cs.BarPenColorBottom = cs.ElapsedPenColorBottom;

			// Thumb outer
			cs.ThumbOuterColor = cs.ThumbInnerColor;
			// Thumb background/border
			cs.ThumbPenColor = f.cm_background[1 - f.colorMode];

			// Ticks color
			cs.TickColor = f.cm_foreground_non_selected[f.colorMode]; 
		}
		public static void SetColor_ComboBox(MainForm f, ref FlatCombo cb)
		{
			cb.BackColor = f.cm_background[f.colorMode];
			cb.ForeColor = f.cm_foreground[f.colorMode];
			cb.BorderColor = f.cm_foreground[f.colorMode];
		}

		/// <summary>
		/// Checked tabs use the full foreground for text and border, unchecked tabs the
		/// non-selected foreground.
		/// </summary>
		public static void SetColor_TabRadioButton(MainForm f, ref RadioTab trb)
		{
			trb.clearColor = f.cm_background[f.colorMode];
			trb.BackColor = f.cm_background[f.colorMode];
			trb.ForeGroundColorChecked = f.cm_foreground[f.colorMode];
			trb.ForeGroundColorUnChecked = f.cm_foreground_non_selected[f.colorMode];
			trb.borderColorChecked = f.cm_foreground[f.colorMode];
			trb.borderColorUnChecked = f.cm_foreground_non_selected[f.colorMode];
		}
	}
}

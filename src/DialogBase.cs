/*
 * A borderless dialog base that draws its own rounded title strip and container outline, using
 * colors, fonts and language settings taken from MForm. OnLoad first lets the normal Load handlers
 * run, then clips the window to a rounded region, applies the color, font and language settings
 * through three overridable methods, and moves the close button to the right edge. OnPaint draws
 * the title text and the top outline, and the container panel paints its own background and lower
 * outline. A polling timer restores the close button's normal image once the cursor is outside it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace keys2xinput_gui
{
  public partial class DialogBase : Form
  {
    /// <summary>
    /// Read while loading, painting and hovering, so it must be assigned before the dialog is
    /// shown.
    /// </summary>
    public MainForm MForm;
    /// <summary>
    /// Stays null until SetFontMode runs, and OnPaint skips the title text while it is null.
    /// </summary>
    private Font TitleFont;

    private const float DEFAULT_FONT_SIZE_TITLE = 12.5f;
    /// <summary>
    /// These red values remain only until SetColorMode replaces them on load.
    /// </summary>
    private Color col_titleText   = Color.Red;
    private Color col_titleBorder = Color.Red;
    private Color col_panelBorder = Color.Red;
    /// <summary>
    /// Runs every 100 ms from the moment the mouse enters the close button, and is disposed
    /// together with the form.
    /// </summary>
    private Timer timer_bt_close_leave_check = new Timer();

    public DialogBase()
    {
      InitializeComponent();

      this.bt_close.ImageIndex = 6;
      // On a modal dialog, clicking the button closes it with Cancel as its result.
      this.bt_close.DialogResult = DialogResult.Cancel;
      this.bt_close.TabStop = false;
      this.bt_close.Cursor = Cursors.Hand;

      timer_bt_close_leave_check.Tick += timer_bt_close_leave_check_Tick;
      timer_bt_close_leave_check.Interval = 100;
      this.Disposed += DialogBase_Disposed;
    }

    void DialogBase_Disposed( object sender , EventArgs e )
    {
      timer_bt_close_leave_check.Dispose();
    }

    protected override void OnLoad( EventArgs e )
    {
      // base.OnLoad raises Load, so any Load handlers run before the region, colors and fonts are
      // applied.
      base.OnLoad( e );
      DialogBase_Load2();
    }

    private void DialogBase_Load( object sender , EventArgs e )
    {
    }

    private void DialogBase_Load2()
    {
      //Set Region;
      if (!this.DesignMode )
      {
        // The region is built once from the size at load, so a later resize does not reshape it.
        // The GDI handle is deleted after Region.FromHrgn has made the managed region from it.
        IntPtr ptr = WinAPI.CreateRoundRectRgn( 0 , 0 , this.Width , this.Height , 24 , 24 );
        this.Region = Region.FromHrgn( ptr );
        WinAPI.DeleteObject( ptr );
      }

      if (!this.DesignMode)
      {
        SetColorMode ( );
        SetFontMode ( );
        SetLanguageMode ( );
      }

      // This leaves a 2-pixel margin on the right, for example 322 - 30 - 2 = 290.
      this.bt_close.Left = this.Width - this.bt_close.Width - 2;
    }

    public virtual void
    SetColorMode()
    {
      // colorMode indexes two-entry tables, so 1 - colorMode picks the other mode's color for
      // hover, pressed and border contrast.
      this.BackColor = MForm.cm_background[ MForm.colorMode ];
      this.pn_container.BackColor = MForm.cm_background[ MForm.colorMode ];
      this.bt_close.ImageList = ( MForm.colorMode == ( int ) MainForm.ColorMode.Light ) ? MForm.image_list_lmode : MForm.image_list_dmode;
      this.bt_close.backColor = Color.Transparent;
      this.bt_close.hoverColor = MForm.cm_background[ 1 - MForm.colorMode ];
      this.bt_close.pressedColor = MForm.cm_background[ 1 - MForm.colorMode ];
      this.bt_close.disabledColor = Color.Transparent;
      // For a 30-pixel button this gives about 27.3.
      this.bt_close.cornerRadius = this.bt_close.Height / 1.1f;
      this.bt_close.baseInflate = 0;
      this.bt_close.topLeftRound = false;
      this.bt_close.topRightRound = false;
      this.bt_close.BottomRightRound = false;

      this.col_titleText   = MForm.cm_foreground[ MForm.colorMode ];
      this.col_titleBorder = MForm.cm_background[ 1 - MForm.colorMode ];
      this.col_panelBorder = MForm.cm_background[ 1 - MForm.colorMode ];
    }
    public virtual void SetFontMode()
    {
      this.Font = new Font( this.Font.FontFamily , MForm.customFontSize , this.Font.Style , this.Font.Unit , 0 );

      // The title size follows the body size, keeping the 8.25 designer default as its base. For
      // example, a custom size of 10 gives a gap of 1.75 and a title size of 14.25.
      float fontSizeGap = MForm.customFontSize - 8.25f;

      if (this.TitleFont != null)
      {
        this.TitleFont.Dispose();
      }
      this.TitleFont = new Font( "Century Gothic" , DEFAULT_FONT_SIZE_TITLE + fontSizeGap , this.Font.Style | FontStyle.Bold , this.Font.Unit , 0 );
    }
    public virtual void SetLanguageMode()
    {
      this.InvalidateTitle();
    }

    protected override void WndProc( ref Message m )
    {
      if (m.Msg == WinAPI.WM_SYSCOMMAND)
      {
        // The low four bits of a system command value are masked off before comparing. 0xF030 is
        // SC_MAXIMIZE, and it is swallowed so the dialog cannot be maximized.
        long command = m.WParam.ToInt64() & 0xfff0;

        if (command == 0xF030)
        {
          m.Result = new IntPtr( 0 );
          return;
        }
      }

      base.WndProc( ref m );
    }

    public void InvalidateTitle()
    {
      // Only the title strip to the left of the close button is repainted.
      Rectangle rectInvalidate = new Rectangle( 0 , 0 , this.Width - this.bt_close.Width , this.bt_close.Height );
      this.Invalidate( rectInvalidate );
    }

    private GraphicsPath GetRoundPathTitle( RectangleF Rect )
    {
      // R is passed as the arc's width and height, so each corner arc has a 24-pixel diameter. The
      // figure is closed at a depth of two R, below the panel's top at y = 30.
      const float R = 16 * 1.5f;
      GraphicsPath path = new GraphicsPath();

      path.AddArc( Rect.X , Rect.Y , R , R , 180f , 90 );
      path.AddArc( Rect.X + Rect.Width - R , Rect.Y , R , R , 270 , 90f );
      path.AddLine( Rect.Width , Rect.Y + R + R , Rect.X , Rect.Y + R + R );
      path.AddLine( Rect.X , Rect.Y + R + R , Rect.X , Rect.Y + R + R );
      path.CloseFigure();
      return path;
    }
    private GraphicsPath GetRoundPathContainer( RectangleF Rect )
    {
      const float R = 16 * 1.5f;
      GraphicsPath path = new GraphicsPath();

      // The top edge at y = -3 lies above the panel's client area, so only the sides and the
      // rounded bottom corners show.
      path.AddLine( Rect.X , Rect.Y , Rect.Width , Rect.Y );
      path.AddLine( Rect.Width , Rect.Y , Rect.Width , Rect.Height - R );
      path.AddArc( Rect.X + Rect.Width - R , Rect.Y + Rect.Height - R , R , R , 0f , 90f );
      path.AddArc( Rect.X , Rect.Y + Rect.Height - R , R , R , 90f , 90f );
      path.CloseFigure();
      return path;
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
      e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

      base.OnPaint( e );

      if (this.TitleFont != null)
      {
        RectangleF rectTitle = new RectangleF( 0 , 0 , this.Width , this.bt_close.Height );
        StringFormat drawFormatT = new StringFormat() {
          LineAlignment = StringAlignment.Center ,
          Alignment = StringAlignment.Near ,
          FormatFlags = (MForm.K2XLang.RTL) ? StringFormatFlags.DirectionRightToLeft : ( StringFormatFlags ) 0
        };
        rectTitle.X = 8;
        rectTitle.Width -= rectTitle.X;
        // The text box starts at x = 8 and stops 8 pixels before the close button. For a width of
        // 322 it is 322 - 8 - 38 = 276 pixels wide.
        rectTitle.Width -= this.bt_close.Width + 8;
        SolidBrush brush = new SolidBrush( col_titleText );
        e.Graphics.DrawString( this.Text , this.TitleFont , brush , rectTitle , drawFormatT );
        brush.Dispose();
        drawFormatT.Dispose();
      }

      float R = 16 * 1.5f;
      RectangleF rectBorder1 = new RectangleF( 0 , 0 , this.Width-2 , R );
      GraphicsPath gpathTitle = GetRoundPathTitle( rectBorder1 );
      using (Pen penAlias = new Pen( col_titleBorder , 3.75f ))
      {
        penAlias.Alignment = PenAlignment.Center;
        e.Graphics.DrawPath( penAlias , gpathTitle );
      }
      gpathTitle.Dispose();
    }

    private void pn_container_Paint( object sender , PaintEventArgs e )
    {
      e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

      //Workaround KISS: Draw BG
      SolidBrush brush = new SolidBrush( ( sender as Panel ).BackColor );
      // The panel refills its own background on every paint before the outline is drawn on top.
      e.Graphics.FillRectangle( brush , ( sender as Panel ).ClientRectangle );
      brush.Dispose();

      RectangleF rectBorder1 = new RectangleF( 0 , -3 , ( sender as Panel ).Width - 2 , ( sender as Panel ).Height + 1 );
      GraphicsPath gpathContainer = GetRoundPathContainer( rectBorder1 );
      using (Pen penAlias = new Pen( col_panelBorder , 3.75f ))
      {
        penAlias.Alignment = PenAlignment.Center;
        e.Graphics.DrawPath( penAlias , gpathContainer );
      }
      gpathContainer.Dispose();
    }

    private void bt_close_MouseEnter( object sender , EventArgs e )
    {
      ( sender as Button ).ImageList = ( MForm.colorMode == ( int ) MainForm.ColorMode.Light ) ? MForm.image_list_dmode : MForm.image_list_lmode;

      this.timer_bt_close_leave_check.Enabled = true;
    }

    private void bt_close_MouseLeave( object sender , EventArgs e )
    {
      ( sender as Button ).ImageList = ( MForm.colorMode == ( int ) MainForm.ColorMode.Light ) ? MForm.image_list_lmode : MForm.image_list_dmode;
    }

    private void timer_bt_close_leave_check_Tick( object sender , EventArgs e )
    {
      Point cursorPosition = this.PointToClient( Cursor.Position );
      // The right and bottom edges are exclusive. While the cursor stays inside, the timer keeps
      // polling.
      bool bInside = cursorPosition.X >= this.bt_close.Left && cursorPosition.Y >= this.bt_close.Top && cursorPosition.X < this.bt_close.Right && cursorPosition.Y < this.bt_close.Bottom;

      if (!bInside)
      {
        this.bt_close_MouseLeave( this.bt_close , EventArgs.Empty );
        // After the normal image is restored, the button is repainted at once and polling stops.
        this.bt_close.Refresh();

        this.timer_bt_close_leave_check.Enabled = false;
      }
    }
  }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using keys2xinput_gui;

namespace news_items {

    /// <summary>
    /// Shows the stored news items one at a time, with previous and next. Showing an item that is
    /// not viewed yet marks it viewed; a link the user opens goes to the browser, and both are
    /// queued as events for the news server. The html is shown as its text, with its links.
    /// </summary>
    public partial class NewsWindow : Form {

        private readonly NewsItems news;
        private int index = -1;

        private ToolTip info_tooltip = new ToolTip();

        public NewsWindow( NewsItems news ) {

            this.news = news;
            InitializeComponent();

            // The tooltip is created by this window rather than the designer container, so it is
            // disposed here.
            this.Disposed += new EventHandler( NewsWindow_Disposed );

            info_tooltip.InitialDelay = 200;
            info_tooltip.ReshowDelay = 200;
            info_tooltip.IsBalloon = true;
        }

        private void NewsWindow_Disposed( object sender, EventArgs e ) {

            info_tooltip.Dispose();
        }

        protected override void OnLoad( EventArgs e ) {

            base.OnLoad( e );
            NewsWindow_Load2();
        }

        private void NewsWindow_Load( object sender, EventArgs e ) {

        }

        private void NewsWindow_Load2() {

            SetColorMode();
            SetLanguageMode();

            // The first unread item, else the newest.
            List<NewsItem> items = Items();
            int first = items.FindIndex( item => item.viewed == 0 );
            ShowItem( first >= 0 ? first : items.Count - 1 );
        }

        public void SetColorMode() {

            bool dark = news.cbGetColorMode!() == 1;
            bt_previous.Image = dark ? keys2xinput_gui.Properties.Resources.icons8_left_Dmode_32 : keys2xinput_gui.Properties.Resources.icons8_left_Lmode_32;
            bt_next.Image = dark ? keys2xinput_gui.Properties.Resources.icons8_right_Dmode_32_32 : keys2xinput_gui.Properties.Resources.icons8_right_Lmode_32_32;

            Color back = dark ? Color.FromArgb( 38, 36, 43 ) : Color.White;
            Color fore = dark ? Color.FromArgb( 240, 240, 240 ) : Color.FromArgb( 38, 36, 43 );
            Color hover = dark ? Color.FromArgb( 72, 70, 82 ) : Color.FromArgb( 220, 220, 228 );
            this.BackColor = back;
            lb_issued.ForeColor = fore;
            lb_html.ForeColor = fore;
            lb_html.LinkColor = Color.Coral;
            SetColor_Button( bt_previous, back, fore, hover );
            SetColor_Button( bt_next, back, fore, hover );
            SetColor_Button( bt_close, back, fore, hover );
        }

        /// <summary>
        /// The window's buttons: its own colours, a thin frame in the text colour.
        /// </summary>
        private static void SetColor_Button( gui_controls.RoundButton rb, Color back, Color fore, Color hover ) {

            rb.backColor = back;
            rb.hoverColor = hover;
            rb.pressedColor = Color.FromArgb( 86, 84, 97 );
            rb.disabledColor = back;
            rb.ForeColor = fore;
            rb.borderColor = fore;
            rb.borderThickness = 1f;
            rb.cornerRadius = rb.Height / 1.75f;
        }

        public void SetLanguageMode() {

            List<string> codes = new List<string>();
            K2XLanguage lang = K2XLangSupport.GetLanguage( news.cbGetLanguage!(), ref codes );
            RightToLeft rtl = lang.RTL ? RightToLeft.Yes : RightToLeft.No;
            bt_close.Text = lang.genericText.Close;
            info_tooltip.SetToolTip( bt_previous, lang.genericText.Previous );
            info_tooltip.SetToolTip( bt_next, lang.genericText.Next );
            lb_issued.RightToLeft = rtl;
            lb_html.RightToLeft = rtl;
        }

        private List<NewsItem> Items() {

            bool locked = news.Enter();
            try {
                return new List<NewsItem>( news.newsFile.news );
            } finally {
                if( locked )
                    news.Leave();
            }
        }

        private void ShowItem( int i ) {

            List<NewsItem> items = Items();
            bt_previous.Enabled = i > 0;
            bt_next.Enabled = i >= 0 && i < items.Count - 1;
            if( i < 0 || i >= items.Count ) {
                index = -1;
                lb_issued.Text = string.Empty;
                lb_html.Text = string.Empty;
                return;
            }

            index = i;
            NewsItem item = items[ i ];
            lb_issued.Text = item.issued.ToString( "d" );
            SetHtml( item.html );

            if( item.viewed == 0 )
                news.AddEventItem( (int)NewsItemsUpdate.REQUEST_TYPE.UNEWS_CMD_VIEWED_ID, item.newsID );
        }

        /// <summary>
        /// The text of the html, paragraphs and line breaks kept, each link a link of the label.
        /// </summary>
        private void SetHtml( string html ) {

            string text = Regex.Replace( html ?? "", @"<\s*(br|/p|/div|/h\d|/li)\s*/?>", "\n", RegexOptions.IgnoreCase );
            List<(int start, int length, string href)> links = new List<(int, int, string)>();
            string plain = "";
            int pos = 0;
            foreach( Match m in Regex.Matches( text, @"<a\s[^>]*href\s*=\s*[""']([^""']*)[""'][^>]*>(.*?)</a\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline ) ) {
                plain += Strip( text.Substring( pos, m.Index - pos ) );
                string label = Strip( m.Groups[ 2 ].Value );
                links.Add( (plain.Length, label.Length, WebUtility.HtmlDecode( m.Groups[ 1 ].Value )) );
                plain += label;
                pos = m.Index + m.Length;
            }
            plain = ( plain + Strip( text.Substring( pos ) ) ).TrimEnd();

            lb_html.Links.Clear();
            lb_html.Text = plain;
            foreach( var link in links )
                lb_html.Links.Add( link.start, link.length, link.href );
        }

        private static string Strip( string html ) {

            return WebUtility.HtmlDecode( Regex.Replace( html, "<[^>]*>", "" ) );
        }

        private void bt_previous_Click( object sender, EventArgs e ) {

            ShowItem( index - 1 );
        }

        private void bt_next_Click( object sender, EventArgs e ) {

            ShowItem( index + 1 );
        }

        private void bt_close_Click( object sender, EventArgs e ) {

            news.cbCloseNews!();
        }

        private void lb_html_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e ) {

            string url = (string)e.Link.LinkData;
            news.cbOpenBrowser!( url );
            List<NewsItem> items = Items();
            if( index >= 0 && index < items.Count )
                news.AddEventItem( (int)NewsItemsUpdate.REQUEST_TYPE.UNEWS_CMD_CLICKED_LINK, items[ index ].newsID, url );
        }
    }
}

namespace news_items {

    partial class NewsWindow {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {

            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {

            this.lb_issued = new System.Windows.Forms.Label();
            this.lb_html = new System.Windows.Forms.LinkLabel();
            this.bt_previous = new gui_controls.RoundButton();
            this.bt_next = new gui_controls.RoundButton();
            this.bt_close = new gui_controls.RoundButton();
            this.SuspendLayout();
            // 
            // lb_issued
            // 
            this.lb_issued.Font = new System.Drawing.Font( "Century Gothic", 11F, System.Drawing.FontStyle.Bold );
            this.lb_issued.Location = new System.Drawing.Point( 12, 10 );
            this.lb_issued.Name = "lb_issued";
            this.lb_issued.Size = new System.Drawing.Size( 456, 20 );
            this.lb_issued.TabIndex = 0;
            // 
            // lb_html
            // 
            this.lb_html.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lb_html.Location = new System.Drawing.Point( 12, 38 );
            this.lb_html.Name = "lb_html";
            this.lb_html.Size = new System.Drawing.Size( 456, 250 );
            this.lb_html.TabIndex = 1;
            this.lb_html.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lb_html_LinkClicked );
            // 
            // bt_previous
            // 
            this.bt_previous.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_previous.Location = new System.Drawing.Point( 12, 300 );
            this.bt_previous.Name = "bt_previous";
            this.bt_previous.Size = new System.Drawing.Size( 36, 36 );
            this.bt_previous.TabIndex = 2;
            this.bt_previous.Click += new System.EventHandler( this.bt_previous_Click );
            // 
            // bt_next
            // 
            this.bt_next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_next.Location = new System.Drawing.Point( 54, 300 );
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new System.Drawing.Size( 36, 36 );
            this.bt_next.TabIndex = 3;
            this.bt_next.Click += new System.EventHandler( this.bt_next_Click );
            // 
            // bt_close
            // 
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.Location = new System.Drawing.Point( 378, 304 );
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size( 90, 29 );
            this.bt_close.TabIndex = 4;
            this.bt_close.Click += new System.EventHandler( this.bt_close_Click );
            // 
            // NewsWindow
            // 
            this.ClientSize = new System.Drawing.Size( 480, 348 );
            this.Controls.Add( this.lb_issued );
            this.Controls.Add( this.lb_html );
            this.Controls.Add( this.bt_previous );
            this.Controls.Add( this.bt_next );
            this.Controls.Add( this.bt_close );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewsWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Keys2XInput";
            this.Load += new System.EventHandler( this.NewsWindow_Load );
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.Label lb_issued;
        private System.Windows.Forms.LinkLabel lb_html;
        private gui_controls.RoundButton bt_previous;
        private gui_controls.RoundButton bt_next;
        private gui_controls.RoundButton bt_close;
    }
}

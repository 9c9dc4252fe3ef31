namespace keys2xinput_gui {
  partial class DialogBase {
    /// <summary>
    /// Nekoliko potrebnih povaga projekta dizajnera.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Očisti sve korišćene resurse.
    /// </summary>
    /// <param name="disposing">tačno ako upravljani resursi treba da se odbace. U suprotnom, netačno.</param>
    protected override void Dispose( bool disposing ) {
      if ( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      this.pn_container = new System.Windows.Forms.Panel();
      this.bt_close = new gui_controls.RoundButton();
      this.SuspendLayout();
      // 
      // pn_container
      // 
      this.pn_container.Anchor = ((System.Windows.Forms.AnchorStyles)(((( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
      | System.Windows.Forms.AnchorStyles.Left )
      | System.Windows.Forms.AnchorStyles.Right )));
      this.pn_container.BackColor = System.Drawing.Color.Transparent;
      this.pn_container.Location = new System.Drawing.Point(0, 30);
      this.pn_container.Name = "pn_container";
      this.pn_container.Size = new System.Drawing.Size(322, 147);
      this.pn_container.TabIndex = 0;
      this.pn_container.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_container_Paint);
      // 
      // bt_close
      // 
      this.bt_close.BackColor = System.Drawing.Color.Transparent;
      this.bt_close.FlatAppearance.BorderSize = 0;
      this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.bt_close.Location = new System.Drawing.Point(293, -1);
      this.bt_close.Name = "bt_close";
      this.bt_close.Size = new System.Drawing.Size(30, 30);
      this.bt_close.TabIndex = 33;
      this.bt_close.UseVisualStyleBackColor = false;
      this.bt_close.MouseEnter += new System.EventHandler(this.bt_close_MouseEnter);
      this.bt_close.MouseLeave += new System.EventHandler(this.bt_close_MouseLeave);
      // 
      // DialogBase
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(38)))), ((int)(((byte)(36)))), ((int)(((byte)(43))))) ;
      this.ClientSize = new System.Drawing.Size(322, 177);
      this.Controls.Add(this.bt_close);
      this.Controls.Add(this.pn_container);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "DialogBase";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "DialogBase";
      this.Load += new System.EventHandler( this.DialogBase_Load );
      this.ResumeLayout( false );

    }

    protected System.Windows.Forms.Panel pn_container;
    private gui_controls.RoundButton bt_close;
  }
}

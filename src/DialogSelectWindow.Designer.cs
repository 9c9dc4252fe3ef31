namespace keys2xinput_gui
{
    partial class DialogSelectWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lv_windows = new System.Windows.Forms.ListView();
            this.ch_title = new System.Windows.Forms.ColumnHeader();
            this.ch_class = new System.Windows.Forms.ColumnHeader();
            this.ch_filename = new System.Windows.Forms.ColumnHeader();
            this.bt_cancel = new gui_controls.RoundButton();
            this.bt_ok = new gui_controls.RoundButton();
            this.pn_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_container
            // 
            this.pn_container.Controls.Add(this.lv_windows);
            this.pn_container.Controls.Add(this.bt_cancel);
            this.pn_container.Controls.Add(this.bt_ok);
            this.pn_container.Size = new System.Drawing.Size(491, 232);
            // 
            // lv_windows
            // 
            this.lv_windows.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_title,
            this.ch_class,
            this.ch_filename});
            this.lv_windows.FullRowSelect = true;
            this.lv_windows.HideSelection = false;
            this.lv_windows.Location = new System.Drawing.Point(10, 8);
            this.lv_windows.MultiSelect = false;
            this.lv_windows.Name = "lv_windows";
            this.lv_windows.Size = new System.Drawing.Size(471, 180);
            this.lv_windows.TabIndex = 0;
            this.lv_windows.View = System.Windows.Forms.View.Details;
            this.lv_windows.SelectedIndexChanged += new System.EventHandler(this.lv_windows_SelectedIndexChanged);
            this.lv_windows.DoubleClick += new System.EventHandler(this.lv_windows_DoubleClick);
            // 
            // ch_title
            // 
            this.ch_title.Text = "Title";
            this.ch_title.Width = 200;
            // 
            // ch_class
            // 
            this.ch_class.Text = "Class";
            this.ch_class.Width = 140;
            // 
            // ch_filename
            // 
            this.ch_filename.Text = "File";
            this.ch_filename.Width = 120;
            // 
            // bt_cancel
            // 
            this.bt_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_cancel.Location = new System.Drawing.Point(325, 196);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(75, 29);
            this.bt_cancel.TabIndex = 1;
            // 
            // bt_ok
            // 
            this.bt_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_ok.Enabled = false;
            this.bt_ok.Location = new System.Drawing.Point(406, 196);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(75, 29);
            this.bt_ok.TabIndex = 2;
            // 
            // DialogSelectWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.bt_cancel;
            this.ClientSize = new System.Drawing.Size(491, 262);
            this.Name = "DialogSelectWindow";
            this.Text = "Select Window";
            this.Load += new System.EventHandler(this.DialogSelectWindow_Load);
            this.pn_container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lv_windows;
        private System.Windows.Forms.ColumnHeader ch_title;
        private System.Windows.Forms.ColumnHeader ch_class;
        private System.Windows.Forms.ColumnHeader ch_filename;
        private gui_controls.RoundButton bt_cancel;
        private gui_controls.RoundButton bt_ok;
    }
}

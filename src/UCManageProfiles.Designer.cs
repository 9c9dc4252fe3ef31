namespace keys2xinput_gui
{
    partial class UCManageProfiles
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lb_profiles = new System.Windows.Forms.Label();
            this.lb_order_by = new System.Windows.Forms.Label();
            this.bt_download = new gui_controls.RoundButton();
            this.bt_new_profile = new gui_controls.RoundButton();
            this.lbox_profiles = new keys2xinput_gui.ProfileListBox();
            this.context_profile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Rename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Import = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.tb_profile = new System.Windows.Forms.TextBox();
            this.pn_context_block = new keys2xinput_gui.SeeThroughPanel();
            this.cb_ordering = new keys2xinput_gui.FlatCombo();
            this.context_profile.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_apply
            // 
            this.bt_apply.FlatAppearance.BorderSize = 0;
            // 
            // bt_undo
            // 
            this.bt_undo.FlatAppearance.BorderSize = 0;
            // 
            // lb_profiles
            // 
            this.lb_profiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_profiles.Location = new System.Drawing.Point(12, 6);
            this.lb_profiles.Name = "lb_profiles";
            this.lb_profiles.Size = new System.Drawing.Size(129, 26);
            this.lb_profiles.TabIndex = 41;
            this.lb_profiles.Text = "Profiles:";
            this.lb_profiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_order_by
            // 
            this.lb_order_by.Location = new System.Drawing.Point(262, 7);
            this.lb_order_by.Name = "lb_order_by";
            this.lb_order_by.Size = new System.Drawing.Size(100, 26);
            this.lb_order_by.TabIndex = 43;
            this.lb_order_by.Text = "Order by";
            this.lb_order_by.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_download
            // 
            this.bt_download.BackColor = System.Drawing.Color.Transparent;
            this.bt_download.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_download.FlatAppearance.BorderSize = 0;
            this.bt_download.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_download.Location = new System.Drawing.Point(503, 40);
            this.bt_download.Name = "bt_download";
            this.bt_download.Size = new System.Drawing.Size(130, 36);
            this.bt_download.TabIndex = 56;
            this.bt_download.Text = "Download Pro Settings";
            this.bt_download.UseVisualStyleBackColor = false;
            this.bt_download.Click += new System.EventHandler(this.bt_download_Click);
            // 
            // bt_new_profile
            // 
            this.bt_new_profile.BackColor = System.Drawing.Color.Transparent;
            this.bt_new_profile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_new_profile.FlatAppearance.BorderSize = 0;
            this.bt_new_profile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_new_profile.Location = new System.Drawing.Point(503, 81);
            this.bt_new_profile.Name = "bt_new_profile";
            this.bt_new_profile.Size = new System.Drawing.Size(130, 36);
            this.bt_new_profile.TabIndex = 48;
            this.bt_new_profile.Text = "New Profile";
            this.bt_new_profile.UseVisualStyleBackColor = false;
            this.bt_new_profile.Click += new System.EventHandler(this.bt_new_profile_Click);
            // 
            // lbox_profiles
            // 
            this.lbox_profiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbox_profiles.ContextMenuStrip = this.context_profile;
            this.lbox_profiles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbox_profiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbox_profiles.FormattingEnabled = true;
            this.lbox_profiles.ItemHeight = 26;
            this.lbox_profiles.Location = new System.Drawing.Point(13, 40);
            this.lbox_profiles.Name = "lbox_profiles";
            this.lbox_profiles.Size = new System.Drawing.Size(484, 286);
            this.lbox_profiles.TabIndex = 53;
            // 
            // context_profile
            // 
            this.context_profile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Rename,
            this.toolStripMenuItem_Copy,
            this.toolStripMenuItem_Delete,
            this.toolStripSeparator2,
            this.toolStripMenuItem_Import,
            this.toolStripMenuItem_Export});
            this.context_profile.Name = "contextMenuStrip1";
            this.context_profile.Size = new System.Drawing.Size(118, 120);
            this.context_profile.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.context_profile_Closing);
            this.context_profile.Opening += new System.ComponentModel.CancelEventHandler(this.context_profile_Opening);
            this.context_profile.Opened += new System.EventHandler(this.context_profile_Opened);
            this.context_profile.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.context_profile_ItemClicked);
            // 
            // toolStripMenuItem_Rename
            // 
            this.toolStripMenuItem_Rename.Name = "toolStripMenuItem_Rename";
            this.toolStripMenuItem_Rename.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuItem_Rename.Text = "Rename";
            // 
            // toolStripMenuItem_Copy
            // 
            this.toolStripMenuItem_Copy.Name = "toolStripMenuItem_Copy";
            this.toolStripMenuItem_Copy.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuItem_Copy.Text = "Copy";
            // 
            // toolStripMenuItem_Delete
            // 
            this.toolStripMenuItem_Delete.Name = "toolStripMenuItem_Delete";
            this.toolStripMenuItem_Delete.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuItem_Delete.Text = "Delete";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(114, 6);
            // 
            // toolStripMenuItem_Import
            // 
            this.toolStripMenuItem_Import.Name = "toolStripMenuItem_Import";
            this.toolStripMenuItem_Import.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuItem_Import.Text = "Import";
            // 
            // toolStripMenuItem_Export
            // 
            this.toolStripMenuItem_Export.Name = "toolStripMenuItem_Export";
            this.toolStripMenuItem_Export.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuItem_Export.Text = "Export";
            // 
            // tb_profile
            // 
            this.tb_profile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_profile.Location = new System.Drawing.Point(202, 208);
            this.tb_profile.Name = "tb_profile";
            this.tb_profile.Size = new System.Drawing.Size(413, 23);
            this.tb_profile.TabIndex = 54;
            this.tb_profile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_profile_KeyDown);
            this.tb_profile.Leave += new System.EventHandler(this.tb_profile_Leave);
            // 
            // pn_context_block
            // 
            this.pn_context_block.Location = new System.Drawing.Point(525, 122);
            this.pn_context_block.Name = "pn_context_block";
            this.pn_context_block.Size = new System.Drawing.Size(62, 45);
            this.pn_context_block.TabIndex = 55;
            // 
            // cb_ordering
            // 
            this.cb_ordering.BorderColor = System.Drawing.Color.Blue;
            this.cb_ordering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ordering.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_ordering.FormattingEnabled = true;
            this.cb_ordering.Location = new System.Drawing.Point(368, 11);
            this.cb_ordering.Name = "cb_ordering";
            this.cb_ordering.Size = new System.Drawing.Size(129, 21);
            this.cb_ordering.TabIndex = 49;
            this.cb_ordering.SelectedIndexChanged += new System.EventHandler(this.cb_ordering_SelectedIndexChanged);
            // 
            // UCManageProfiles
            // 
            this.Controls.Add(this.cb_ordering);
            this.Controls.Add(this.pn_context_block);
            this.Controls.Add(this.tb_profile);
            this.Controls.Add(this.lbox_profiles);
            this.Controls.Add(this.bt_new_profile);
            this.Controls.Add(this.bt_download);
            this.Controls.Add(this.lb_order_by);
            this.Controls.Add(this.lb_profiles);
            this.Name = "UCManageProfiles";
            this.Load += new System.EventHandler(this.UCManageProfiles_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UCManageProfiles_MouseDown);
            this.Controls.SetChildIndex(this.bt_undo, 0);
            this.Controls.SetChildIndex(this.bt_apply, 0);
            this.Controls.SetChildIndex(this.lb_profiles, 0);
            this.Controls.SetChildIndex(this.lb_order_by, 0);
            this.Controls.SetChildIndex(this.bt_download, 0);
            this.Controls.SetChildIndex(this.bt_new_profile, 0);
            this.Controls.SetChildIndex(this.lbox_profiles, 0);
            this.Controls.SetChildIndex(this.tb_profile, 0);
            this.Controls.SetChildIndex(this.pn_context_block, 0);
            this.Controls.SetChildIndex(this.cb_ordering, 0);
            this.context_profile.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lb_profiles;
        private System.Windows.Forms.Label lb_order_by;
        private gui_controls.RoundButton bt_download;
        private gui_controls.RoundButton bt_new_profile;
        private ProfileListBox lbox_profiles;
        private System.Windows.Forms.TextBox tb_profile;
        private System.Windows.Forms.ContextMenuStrip context_profile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Rename;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Import;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Export;
        private SeeThroughPanel pn_context_block;
        private FlatCombo cb_ordering;
    }
}

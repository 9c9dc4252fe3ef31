namespace keys2xinput_gui
{
    partial class DialogNewProfile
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
            this.rb_choice_0 = new System.Windows.Forms.RadioButton();
            this.rb_choice_1 = new System.Windows.Forms.RadioButton();
            this.rb_choice_2 = new System.Windows.Forms.RadioButton();
            this.rb_choice_3 = new System.Windows.Forms.RadioButton();
            this.rb_choice_4 = new System.Windows.Forms.RadioButton();
            this.lb_title_v1 = new System.Windows.Forms.Label();
            this.lb_v1 = new System.Windows.Forms.Label();
            this.lb_strafes = new System.Windows.Forms.Label();
            this.lb_diag_up = new System.Windows.Forms.Label();
            this.lb_diag_down = new System.Windows.Forms.Label();
            this.nup_strafes = new System.Windows.Forms.NumericUpDown();
            this.nup_diag_up = new System.Windows.Forms.NumericUpDown();
            this.nup_diag_down = new System.Windows.Forms.NumericUpDown();
            this.bt_cancel = new gui_controls.RoundButton();
            this.bt_next = new gui_controls.RoundButton();
            this.pn_container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nup_strafes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_diag_up)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_diag_down)).BeginInit();
            this.SuspendLayout();
            // 
            // pn_container
            // 
            this.pn_container.Controls.Add(this.rb_choice_0);
            this.pn_container.Controls.Add(this.rb_choice_1);
            this.pn_container.Controls.Add(this.rb_choice_2);
            this.pn_container.Controls.Add(this.rb_choice_3);
            this.pn_container.Controls.Add(this.rb_choice_4);
            this.pn_container.Controls.Add(this.lb_title_v1);
            this.pn_container.Controls.Add(this.lb_v1);
            this.pn_container.Controls.Add(this.lb_strafes);
            this.pn_container.Controls.Add(this.lb_diag_up);
            this.pn_container.Controls.Add(this.lb_diag_down);
            this.pn_container.Controls.Add(this.nup_strafes);
            this.pn_container.Controls.Add(this.nup_diag_up);
            this.pn_container.Controls.Add(this.nup_diag_down);
            this.pn_container.Controls.Add(this.bt_cancel);
            this.pn_container.Controls.Add(this.bt_next);
            this.pn_container.Size = new System.Drawing.Size(322, 300);
            // 
            // rb_choice_0
            // 
            this.rb_choice_0.Checked = true;
            this.rb_choice_0.Location = new System.Drawing.Point(20, 10);
            this.rb_choice_0.Name = "rb_choice_0";
            this.rb_choice_0.Size = new System.Drawing.Size(280, 22);
            this.rb_choice_0.TabIndex = 0;
            this.rb_choice_0.UseVisualStyleBackColor = true;
            this.rb_choice_0.CheckedChanged += new System.EventHandler(this.rb_choice_CheckedChanged);
            // 
            // rb_choice_1
            // 
            this.rb_choice_1.Location = new System.Drawing.Point(20, 34);
            this.rb_choice_1.Name = "rb_choice_1";
            this.rb_choice_1.Size = new System.Drawing.Size(280, 22);
            this.rb_choice_1.TabIndex = 1;
            this.rb_choice_1.UseVisualStyleBackColor = true;
            this.rb_choice_1.CheckedChanged += new System.EventHandler(this.rb_choice_CheckedChanged);
            // 
            // rb_choice_2
            // 
            this.rb_choice_2.Location = new System.Drawing.Point(20, 58);
            this.rb_choice_2.Name = "rb_choice_2";
            this.rb_choice_2.Size = new System.Drawing.Size(280, 22);
            this.rb_choice_2.TabIndex = 2;
            this.rb_choice_2.UseVisualStyleBackColor = true;
            this.rb_choice_2.CheckedChanged += new System.EventHandler(this.rb_choice_CheckedChanged);
            // 
            // rb_choice_3
            // 
            this.rb_choice_3.Location = new System.Drawing.Point(20, 82);
            this.rb_choice_3.Name = "rb_choice_3";
            this.rb_choice_3.Size = new System.Drawing.Size(280, 22);
            this.rb_choice_3.TabIndex = 3;
            this.rb_choice_3.UseVisualStyleBackColor = true;
            this.rb_choice_3.CheckedChanged += new System.EventHandler(this.rb_choice_CheckedChanged);
            // 
            // rb_choice_4
            // 
            this.rb_choice_4.Location = new System.Drawing.Point(20, 106);
            this.rb_choice_4.Name = "rb_choice_4";
            this.rb_choice_4.Size = new System.Drawing.Size(280, 22);
            this.rb_choice_4.TabIndex = 4;
            this.rb_choice_4.UseVisualStyleBackColor = true;
            this.rb_choice_4.CheckedChanged += new System.EventHandler(this.rb_choice_CheckedChanged);
            // 
            // lb_title_v1
            // 
            this.lb_title_v1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_title_v1.Location = new System.Drawing.Point(20, 134);
            this.lb_title_v1.Name = "lb_title_v1";
            this.lb_title_v1.Size = new System.Drawing.Size(300, 20);
            this.lb_title_v1.TabIndex = 5;
            this.lb_title_v1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_title_v1.Visible = false;
            // 
            // lb_v1
            // 
            this.lb_v1.Location = new System.Drawing.Point(20, 154);
            this.lb_v1.Name = "lb_v1";
            this.lb_v1.Size = new System.Drawing.Size(300, 20);
            this.lb_v1.TabIndex = 6;
            this.lb_v1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_v1.Visible = false;
            // 
            // lb_strafes
            // 
            this.lb_strafes.Location = new System.Drawing.Point(20, 180);
            this.lb_strafes.Name = "lb_strafes";
            this.lb_strafes.Size = new System.Drawing.Size(140, 20);
            this.lb_strafes.TabIndex = 7;
            this.lb_strafes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_strafes.Visible = false;
            // 
            // lb_diag_up
            // 
            this.lb_diag_up.Location = new System.Drawing.Point(20, 206);
            this.lb_diag_up.Name = "lb_diag_up";
            this.lb_diag_up.Size = new System.Drawing.Size(140, 20);
            this.lb_diag_up.TabIndex = 8;
            this.lb_diag_up.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_diag_up.Visible = false;
            // 
            // lb_diag_down
            // 
            this.lb_diag_down.Location = new System.Drawing.Point(20, 232);
            this.lb_diag_down.Name = "lb_diag_down";
            this.lb_diag_down.Size = new System.Drawing.Size(140, 20);
            this.lb_diag_down.TabIndex = 9;
            this.lb_diag_down.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_diag_down.Visible = false;
            // 
            // nup_strafes
            // 
            this.nup_strafes.Location = new System.Drawing.Point(170, 178);
            this.nup_strafes.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.nup_strafes.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.nup_strafes.Name = "nup_strafes";
            this.nup_strafes.Size = new System.Drawing.Size(120, 20);
            this.nup_strafes.TabIndex = 10;
            this.nup_strafes.Visible = false;
            // 
            // nup_diag_up
            // 
            this.nup_diag_up.Location = new System.Drawing.Point(170, 204);
            this.nup_diag_up.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.nup_diag_up.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.nup_diag_up.Name = "nup_diag_up";
            this.nup_diag_up.Size = new System.Drawing.Size(120, 20);
            this.nup_diag_up.TabIndex = 11;
            this.nup_diag_up.Visible = false;
            // 
            // nup_diag_down
            // 
            this.nup_diag_down.Location = new System.Drawing.Point(170, 230);
            this.nup_diag_down.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.nup_diag_down.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.nup_diag_down.Name = "nup_diag_down";
            this.nup_diag_down.Size = new System.Drawing.Size(120, 20);
            this.nup_diag_down.TabIndex = 12;
            this.nup_diag_down.Visible = false;
            // 
            // bt_cancel
            // 
            this.bt_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_cancel.Location = new System.Drawing.Point(154, 262);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(75, 29);
            this.bt_cancel.TabIndex = 14;
            // 
            // bt_next
            // 
            this.bt_next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_next.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_next.Location = new System.Drawing.Point(235, 262);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new System.Drawing.Size(75, 29);
            this.bt_next.TabIndex = 13;
            // 
            // DialogNewProfile
            // 
            this.AcceptButton = this.bt_next;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.bt_cancel;
            this.ClientSize = new System.Drawing.Size(322, 330);
            this.Name = "DialogNewProfile";
            this.Text = "New Profile";
            this.Load += new System.EventHandler(this.DialogNewProfile_Load);
            this.pn_container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nup_strafes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_diag_up)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_diag_down)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rb_choice_0;
        private System.Windows.Forms.RadioButton rb_choice_1;
        private System.Windows.Forms.RadioButton rb_choice_2;
        private System.Windows.Forms.RadioButton rb_choice_3;
        private System.Windows.Forms.RadioButton rb_choice_4;
        private System.Windows.Forms.Label lb_title_v1;
        private System.Windows.Forms.Label lb_v1;
        private System.Windows.Forms.Label lb_strafes;
        private System.Windows.Forms.Label lb_diag_up;
        private System.Windows.Forms.Label lb_diag_down;
        public System.Windows.Forms.NumericUpDown nup_strafes;
        public System.Windows.Forms.NumericUpDown nup_diag_up;
        public System.Windows.Forms.NumericUpDown nup_diag_down;
        private gui_controls.RoundButton bt_cancel;
        private gui_controls.RoundButton bt_next;
    }
}

namespace keys2xinput_gui
{
    partial class DialogTriggerStrength
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_cancel = new gui_controls.RoundButton();
            this.bt_next = new gui_controls.RoundButton();
            this.sl_strength = new ColorSlider.ColorSlider();
            this.lb_strength = new System.Windows.Forms.Label();
            this.pn_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_container
            // 
            this.pn_container.Controls.Add(this.lb_strength);
            this.pn_container.Controls.Add(this.sl_strength);
            this.pn_container.Controls.Add(this.bt_cancel);
            this.pn_container.Controls.Add(this.bt_next);
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = System.Drawing.Color.Transparent;
            this.bt_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_cancel.FlatAppearance.BorderSize = 0;
            this.bt_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_cancel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.bt_cancel.Location = new System.Drawing.Point(154, 106);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(75, 29);
            this.bt_cancel.TabIndex = 11;
            this.bt_cancel.Text = "Cancel";
            this.bt_cancel.UseVisualStyleBackColor = false;
            // 
            // bt_next
            // 
            this.bt_next.BackColor = System.Drawing.Color.Transparent;
            this.bt_next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_next.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_next.FlatAppearance.BorderSize = 0;
            this.bt_next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_next.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.bt_next.Location = new System.Drawing.Point(235, 106);
            this.bt_next.Name = "bt_ok";
            this.bt_next.Size = new System.Drawing.Size(75, 29);
            this.bt_next.TabIndex = 10;
            this.bt_next.Text = "Next";
            this.bt_next.UseVisualStyleBackColor = false;
            // 
            // sl_strength
            // 
            this.sl_strength.BackColor = System.Drawing.Color.Transparent;
            this.sl_strength.BarPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(94)))), ((int)(((byte)(110)))));
            this.sl_strength.BarPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(60)))), ((int)(((byte)(74)))));
            this.sl_strength.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sl_strength.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sl_strength.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.sl_strength.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(130)))), ((int)(((byte)(208)))));
            this.sl_strength.ElapsedPenColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(140)))), ((int)(((byte)(180)))));
            this.sl_strength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.sl_strength.ForeColor = System.Drawing.Color.Black;
            this.sl_strength.LargeChange = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sl_strength.Location = new System.Drawing.Point(56, 53);
            this.sl_strength.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.sl_strength.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sl_strength.MouseWheelBarPartitions = 255;
            this.sl_strength.Name = "sl_strength";
            this.sl_strength.ScaleDivisions = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.sl_strength.ScaleSubDivisions = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.sl_strength.ShowDivisionsText = false;
            this.sl_strength.ShowSmallScale = true;
            this.sl_strength.Size = new System.Drawing.Size(198, 22);
            this.sl_strength.SmallChange = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sl_strength.TabIndex = 16;
            this.sl_strength.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.sl_strength.ThumbPenColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(56)))), ((int)(((byte)(152)))));
            this.sl_strength.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
            this.sl_strength.ThumbSize = new System.Drawing.Size(16, 16);
            this.sl_strength.TickAdd = 0F;
            this.sl_strength.TickColor = System.Drawing.Color.Black;
            this.sl_strength.TickDivide = 0F;
            this.sl_strength.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.sl_strength.ValueChanged += new System.EventHandler(this.sl_strength_ValueChanged);
            // 
            // lb_strength
            // 
            this.lb_strength.Location = new System.Drawing.Point(3, 21);
            this.lb_strength.Name = "lb_strength";
            this.lb_strength.Size = new System.Drawing.Size(316, 23);
            this.lb_strength.TabIndex = 17;
            this.lb_strength.Text = "100 %";
            this.lb_strength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DialogTriggerStrength
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(322, 177);
            this.Name = "DialogTriggerStrength";
            this.Text = "Trigger Strength";
            this.Load += new System.EventHandler(this.DialogTriggerStrength_Load);
            this.pn_container.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private gui_controls.RoundButton bt_cancel;
        private gui_controls.RoundButton bt_next;
        private System.Windows.Forms.Label lb_strength;
        private ColorSlider.ColorSlider sl_strength;
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace keys2xinput_gui
{
    partial class DialogChangeBind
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
            this.cb_mouse = new System.Windows.Forms.CheckBox();
            this.lb_title = new System.Windows.Forms.Label();
            this.pn_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_container
            // 
            this.pn_container.Controls.Add(this.cb_mouse);
            this.pn_container.Controls.Add(this.lb_title);
            // 
            // cb_mouse
            // 
            this.cb_mouse.Location = new System.Drawing.Point(88, 108);
            this.cb_mouse.Name = "cb_mouse";
            this.cb_mouse.Size = new System.Drawing.Size(223, 36);
            this.cb_mouse.TabIndex = 3;
            this.cb_mouse.Text = "Allow Mouse Button Binds";
            this.cb_mouse.UseVisualStyleBackColor = true;
            this.cb_mouse.CheckedChanged += new System.EventHandler(this.cb_mouse_CheckedChanged);
            // 
            // lb_title
            // 
            this.lb_title.BackColor = System.Drawing.Color.Transparent;
            this.lb_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_title.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lb_title.Location = new System.Drawing.Point(0, 0);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(322, 147);
            this.lb_title.TabIndex = 2;
            this.lb_title.Text = "text";
            this.lb_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DialogChangeBind
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(322, 177);
            this.KeyPreview = true;
            this.Name = "DialogChangeBind";
            this.Text = "Change Bind";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DialogChangeBind_FormClosed);
            this.Load += new System.EventHandler(this.DialogChangeBind_Load);
            this.pn_container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public CheckBox cb_mouse;
        private Label lb_title;
    }
}

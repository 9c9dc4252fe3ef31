/*
 * A base settings page that holds a working copy of a profile, tracks whether it has unapplied
 * changes or needs a restart, and shows the Apply and Undo buttons only while changes exist.
 * OnInitOnce has to run first, because the colour, font and language setup it triggers all read
 * from the stored MainForm. OnSetProfile clones the profile, lets subclasses fill their fields
 * through SetGUIType and ReSetUIFields, and then refreshes the buttons. MergeChanges later folds
 * the working copy back into the caller's profile.
 */
using System;
using System.Windows.Forms;
using IniParser.Model;

namespace keys2xinput_gui
{
    public class UCBase : UserControl
    {
        protected MainForm MForm;
        /// <summary>
        /// Working copy cloned in OnSetProfile; edits land here and reach the main profile only
        /// through MergeChanges.
        /// </summary>
        protected IniData local_profile;
        protected bool bHasChanges;
        protected bool bNeedRestart;
        private System.ComponentModel.IContainer components;
        protected gui_controls.RoundButton bt_apply;
        protected gui_controls.RoundButton bt_undo;

        public UCBase()
        {
            InitializeComponent();
            bt_apply.backColor = System.Drawing.Color.LightSteelBlue;
            bt_apply.borderColor = System.Drawing.Color.FromArgb(38,36,43);
            bt_apply.borderThickness = 2.25F;
            bt_apply.ForeColor = System.Drawing.Color.FromArgb(38, 36, 43);
            bt_apply.hoverColor = System.Drawing.Color.LightGray;
        }

        /// <summary>
        /// Stores the form before the three Set*Mode calls, since each of them dereferences MForm.
        /// </summary>
        public void OnInitOnce(MainForm f)
        {
            MForm = f;
            SetColorMode();
            SetFontMode();
            SetLanguageMode();
        }

        public virtual void UnLoad() {
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new EndIndexControlCollection(this);
        }

        /// <summary>
        /// SetChildIndex(child, -1) moves the child to the end of the collection, as .NET does;
        /// Mono's collection throws on -1.
        /// </summary>
        private class EndIndexControlCollection : Control.ControlCollection
        {
            public EndIndexControlCollection(Control owner) : base(owner)
            {
            }

            public override void SetChildIndex(Control child, int newIndex)
            {
                // For example, with three children an index of -1 becomes 2, the last slot;
                // non-negative indexes pass through unchanged.
                base.SetChildIndex(child, newIndex < 0 ? Count - 1 : newIndex);
            }
        }

        public virtual void SetColorMode()
        {
            // The index flips the mode: colorMode 0 reads element 1 of cm_foreground and colorMode
            // 1 reads element 0.
            bt_undo.ForeColor = this.ForeColor = MForm.cm_foreground[1 - MForm.colorMode];
            K2XColor.SetColor_NavButton(MForm, ref bt_undo);
        }

        public virtual void SetFontMode()
        {
            // Keeps the current family, style and unit and replaces only the size with
            // customFontSize.
            this.Font = new System.Drawing.Font(this.Font.FontFamily, MForm.customFontSize, this.Font.Style, this.Font.Unit, 0);
        }
        
        public virtual void SetLanguageMode()
        {
            bt_apply.Text = MForm.K2XLang.genericText.Apply;
            bt_apply.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
            bt_undo.Text = MForm.K2XLang.genericText.Undo;
            bt_undo.RightToLeft = (MForm.K2XLang.RTL) ? RightToLeft.Yes : RightToLeft.No;
        }

        public void OnSetProfile(ref IniData profile_main)
        {
            // Cloning keeps edits on this page out of the caller's profile until it merges them.
            local_profile = (IniData)profile_main.Clone();
            bHasChanges = false;
            bNeedRestart = false;

            // Flags are cleared before the subclass hooks run, so any change a hook flags while
            // filling fields survives into the check below.
            SetGUIType();
            ReSetUIFields();

            // Pending changes held by the form keep the buttons visible even when this page itself
            // reset cleanly.
            bHasChanges = bHasChanges || MForm.bHasSettingsChanges;

            SetButtons();
            this.Invalidate(true);
        }
        
        public virtual void ReSetUIFields()
        {
        }
        
        public virtual void SetGUIType()
        {
        }
        
        protected virtual void SetButtons()
        {
            bt_apply.Visible = bHasChanges;
            bt_undo.Visible = bHasChanges;
        }

        public Boolean NeedRestart()
        {
            return bNeedRestart;
        }

        public Boolean HasChanges()
        {
            return bHasChanges;
        }
        
        /// <summary>
        /// Merges only when changes exist and returns that same flag, so false means profile_main
        /// was left untouched.
        /// </summary>
        public virtual Boolean MergeChanges(ref IniData profile_main)
        {
            if (bHasChanges)
            {
                profile_main.Merge(local_profile);
            }

            return bHasChanges;
        }

        protected void bt_undo_Click(object sender, EventArgs e)
        {
            MForm.SettingsCancelChange();
        }

        protected void bt_apply_Click(object sender, EventArgs e)
        {
            MForm.SettingsApplyChange();

            // Once the form has applied the changes, both flags are cleared and SetButtons hides
            // Apply and Undo.
            bHasChanges = false;
            bNeedRestart = false;

            SetButtons();
        }
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_apply = new gui_controls.RoundButton();
            this.bt_undo = new gui_controls.RoundButton();
            this.SuspendLayout();
            // "GUI" > The actual bottom buttons
            //
            // bt_apply
            //
            this.bt_apply.BackColor = System.Drawing.Color.Transparent;
            this.bt_apply.FlatAppearance.BorderSize = 0;
            this.bt_apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_apply.ForeColor = System.Drawing.Color.Black;
            this.bt_apply.Location = new System.Drawing.Point(549, 302);
            this.bt_apply.Name = "bt_apply";
            this.bt_apply.Size = new System.Drawing.Size(88, 35);
            this.bt_apply.TabIndex = 38;
            this.bt_apply.Text = "Apply";
            this.bt_apply.Cursor = Cursors.Hand;
            this.bt_apply.UseVisualStyleBackColor = false;
            this.bt_apply.Click += new System.EventHandler(this.bt_apply_Click);
            //
            // bt_undo
            //
            this.bt_undo.BackColor = System.Drawing.Color.Transparent;
            this.bt_undo.FlatAppearance.BorderSize = 0;
            this.bt_undo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_undo.ForeColor = System.Drawing.Color.Black;
            this.bt_undo.Location = new System.Drawing.Point(460, 302);
            this.bt_undo.Name = "bt_undo";
            this.bt_undo.Size = new System.Drawing.Size(88, 35);
            this.bt_undo.TabIndex = 39;
            this.bt_undo.Text = "Undo";
            this.bt_undo.Cursor = Cursors.Hand;
            this.bt_undo.UseVisualStyleBackColor = false;
            this.bt_undo.Click += new System.EventHandler(this.bt_undo_Click);

            // Settings tab root
            //
            // UCBase
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.bt_apply);
            this.Controls.Add(this.bt_undo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "UCBase";
            this.Size = new System.Drawing.Size(640, 340);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Captures one key or mouse button as a new bind and returns it through newKey, newKeyString and
 * DialogResult. On load it pauses the core remapper if it was running and remembers that, and
 * FormClosed turns it back on. ProcessKeyEventArgs records the extended-key flag before KeyDown
 * runs, and KeyDown uses it together with GetAsyncKeyState to split generic Shift, Ctrl, Alt and
 * Enter into specific keys. Mouse capture is opt-in: the checkbox attaches or detaches a MouseDown
 * handler on the title label. Either capture path ends the dialog by setting DialogResult to OK.
 */
using System;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    public partial class DialogChangeBind : DialogBase
    {
        /// <summary>
        /// Holds the remap state seen at load, so FormClosed re-enables the core only if it was
        /// enabled before the dialog opened.
        /// </summary>
        bool backup_core_remap_enabled;

        // Keyboard
        public bool bUseKeyboardBinds = true;
        /// <summary>
        /// Set from WM_KEYDOWN in ProcessKeyEventArgs, which runs before KeyDown for the same
        /// message.
        /// </summary>
        protected bool bIsExtendedKey = false;
        public byte newKey;
        public string newKeyString;

        // Mouse
        public bool bUseMouseBinds;

        public DialogChangeBind()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad, so the base class and any Load handlers have finished first.
            DialogChangeBind_Load2();
        }

        private void DialogChangeBind_Load(object sender, EventArgs e)
        {
            
        }

        private void DialogChangeBind_Load2()
        {
            // The state is saved before the core is disabled, because disabling changes what MForm
            // would report afterwards.
            backup_core_remap_enabled = MForm.core_remap_enabled;
            if (MForm.core_hWnd != IntPtr.Zero)
            {
                if (MForm.core_remap_enabled)
                {
                    K2XCoreClient.SetCoreEnabled(MForm.core_hWnd, false);
                }
            }

            // bUseKeyboardBinds is read only here, so a caller must set it before the form loads.
            // PreviewKeyDown goes to whichever control has focus, so every child gets the handler
            // too.
            if (bUseKeyboardBinds)
            {
                this.KeyDown += DialogChangeBind_KeyDown;
                this.PreviewKeyDown += DialogChangeBind_PreviewKeyDown;
                lb_title.PreviewKeyDown += DialogChangeBind_PreviewKeyDown;
                pn_container.PreviewKeyDown += DialogChangeBind_PreviewKeyDown;
                cb_mouse.PreviewKeyDown += DialogChangeBind_PreviewKeyDown;
            }

            UpdateTitle();
        }
        private void DialogChangeBind_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MForm.core_hWnd != IntPtr.Zero)
            {
                if (backup_core_remap_enabled)
                {
                    K2XCoreClient.SetCoreEnabled(MForm.core_hWnd, true);
                }
            }
        }

        // Overrides
        public override void SetColorMode()
        {
            base.SetColorMode();
            lb_title.ForeColor = MForm.cm_foreground[MForm.colorMode];
            cb_mouse.ForeColor = MForm.cm_foreground[MForm.colorMode];
        }

        public override void SetFontMode()
        {
            base.SetFontMode();
        }

        public override void SetLanguageMode()
        {
            base.SetLanguageMode();
            Text = MForm.K2XLang.DialogChangeBindText.lb_title;
            cb_mouse.Text = MForm.K2XLang.DialogChangeBindText.lb_mouse;
            cb_mouse.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_title.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

        // Keyboard
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            if (m.Msg == 0x0100) // WM_KEYDOWN
            {
                // Bit 24 of lParam is the Win32 extended-key flag; it is set for numpad Enter but
                // not for main Enter.
                bIsExtendedKey = (m.LParam.ToInt64() & 0x1000000L) != 0;
            }

            return base.ProcessKeyEventArgs(ref m);
        }

        private void UpdateTitle()
        {
            // If both flags are false, none of the cases match and the title text is left
            // unchanged.
            if (bUseKeyboardBinds && !bUseMouseBinds)
            {
                lb_title.Text = MForm.K2XLang.DialogChangeBindText.lb_info_key;
                return;
            }

            if (!bUseKeyboardBinds && bUseMouseBinds)
            {
                lb_title.Text = MForm.K2XLang.DialogChangeBindText.lb_info_mouse;
                return;
            }

            if (bUseKeyboardBinds && bUseMouseBinds)
            {
                lb_title.Text = MForm.K2XLang.DialogChangeBindText.lb_info_key_mouse;
                return;
            }
        }

        // Keyboard Only
        private void DialogChangeBind_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marks keys such as arrows and Tab as input keys, so they reach KeyDown instead of
            // moving focus.
            e.IsInputKey = true;
        }

        private void DialogChangeBind_KeyDown(object sender, KeyEventArgs e)
        {
            // e.KeyCode has no modifier bits. For example, Keys.A (65) is stored as 65.
            newKey = (byte)e.KeyCode;

            if (e.KeyCode == Keys.ShiftKey) {
                // GetAsyncKeyState is negative when its high bit is set, meaning the key is down.
                // The generic ShiftKey (16) becomes LShiftKey (160) or RShiftKey (161). If neither
                // side reads as down, 16 is kept.
                if (WinAPI.GetAsyncKeyState(Keys.LShiftKey) < 0) {
                    newKey = (byte)Keys.LShiftKey;
                } else if (WinAPI.GetAsyncKeyState(Keys.RShiftKey) < 0) {
                    newKey = (byte)Keys.RShiftKey;
                }
            }

            else if (e.KeyCode == Keys.ControlKey) {
                if (WinAPI.GetAsyncKeyState(Keys.LControlKey) < 0) {
                    newKey = (byte)Keys.LControlKey;
                } else if (WinAPI.GetAsyncKeyState(Keys.RControlKey) < 0) {
                    newKey = (byte)Keys.RControlKey;
                }
            }

            else if (e.KeyCode == Keys.Menu) {
                if (WinAPI.GetAsyncKeyState(Keys.LMenu) < 0) {
                    newKey = (byte)Keys.LMenu;
                } else if (WinAPI.GetAsyncKeyState(Keys.RMenu) < 0) {
                    newKey = (byte)Keys.RMenu;
                }
            }

            else if (e.KeyCode == Keys.Enter && bIsExtendedKey)
            {
                // Enter with the extended flag set is numpad Enter, so it is stored as a separate
                // code from main Enter.
                newKey = K2XCommon.VK_NUMPAD_ENTER;
            }

            newKeyString = K2XCommon.GetKeyDescription(newKey);
            // Setting DialogResult ends a modal ShowDialog, so the first key press completes the
            // capture.
            DialogResult = DialogResult.OK;
        }

        // Mouse Only
        private void lb_title_MouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    {
                        newKey = (byte)Keys.LButton;
                        break;
                    }
                case MouseButtons.Right:
                    {
                        newKey = (byte)Keys.RButton;
                        break;
                    }
                case MouseButtons.Middle:
                    {
                        newKey = (byte)Keys.MButton;
                        break;
                    }
                case MouseButtons.XButton1:
                    {
                        newKey = (byte)Keys.XButton1;
                        break;
                    }
                case MouseButtons.XButton2:
                    {
                        newKey = (byte)Keys.XButton2;
                        break;
                    }
                default:
                    {
                        // Any other button leaves newKey and DialogResult unchanged and keeps the
                        // dialog open.
                        return;
                    }
            }

            newKeyString = K2XCommon.GetKeyDescription(newKey);
            DialogResult = DialogResult.OK;
        }

        private void cb_mouse_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires only when the value changes, so the adds and removes alternate
            // and the handler is never attached twice.
            bUseMouseBinds = cb_mouse.Checked;
            if (bUseMouseBinds)
            {
                lb_title.MouseDown += lb_title_MouseDown;
            }
            else
            {
                lb_title.MouseDown -= lb_title_MouseDown;
            }
            UpdateTitle();
        }
    }
}

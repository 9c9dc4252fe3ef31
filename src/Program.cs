using System;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // An elevated copy was started; it takes over.
            if (K2XCommon.CheckForAdminPrivileges(K2XRegistry.GetRunAsAdminValue()))
                return;

            // A profile file given while the window is open goes to that window.
            if (args.Length > 0)
            {
                string class_name = "";
                K2XRegistry.GetGuiClassName(ref class_name);
                IntPtr hWnd = WinAPI.FindWindow(class_name, K2XCommon.K2X_GUI_TITLE_NAME);
                if (hWnd != IntPtr.Zero)
                {
                    K2XCommon.SendMessageMarshaled_SetCopyProfile(hWnd, args[0]);
                    return;
                }
            }


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(args.Length > 0 ? new MainForm(args[0]) : new MainForm());
        }
    }
}

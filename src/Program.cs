using System;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // An elevated copy was started; it takes over.
            if (K2XCommon.CheckForAdminPrivileges(K2XRegistry.GetRunAsAdminValue()))
                return;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}

/*
 * Tests how MainForm takes in a profile file from outside: as the path passed to its constructor
 * at start, or as a WM_COPYDATA message sent to its window. A good file is copied into the default
 * profile folder under its own name with an .ini extension, becomes the active profile and appears
 * in the profile list. A file that fails to parse produces an error dialog and leaves the default
 * k2x profile active.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace keys2xinput_gui.Tests
{
    public class ProfileFileTests
    {
        /// <summary>
        /// The path a profile named name gets once it is imported into the default folder.
        /// </summary>
        private static string Ini(string name) => K2XFolder.GetDefaultIniFolder() + "\\" + name + ".ini";

        private static string Given(string dir, string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        private static bool Listed(MainForm form, string name) =>
            Ui.Field<ProfileListBox>(Ui.Page(form), "lbox_profiles").Items.Contains(name);

        [Fact]
        public void StartedWithAGoodProfileFile_ImportsAndActivatesIt()
        {
            string dir = TestEnv.Fresh();
            string file = Given(dir, "pro.k2x", "[settings]\ngui_type = 3\n");
            // Passing the path to the constructor is the start-up route. Show plus DoEvents lets
            // the form's load code run before the checks.
            using (MainForm form = new MainForm(file))
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(Ini("pro"), form.core_config);
                Assert.Equal("pro", form.ProfileText);
                Assert.True(Listed(form, "pro"));
            }
        }

        [Fact]
        public void StartedWithABrokenProfileFile_ShowsTheParseError_AndKeepsTheActiveProfile()
        {
            string dir = TestEnv.Fresh();
            // The section header lacks its closing bracket, so parsing fails.
            string file = Given(dir, "broken.k2x", "[settings\ngui_type = 3\n");
            using (MainForm form = new MainForm(file))
            {
                form.Show();
                // The parse error opens a modal while pending events are processed. It is answered
                // OK, and its text must contain the language's Error word.
                var shown = Ui.Modal(() => Application.DoEvents(), Ui.Answer(DialogResult.OK));
                Assert.Contains(form.K2XLang.genericText.Error, shown[0]);
                Assert.Equal(Ini("k2x"), form.core_config);
                Assert.False(Listed(form, "broken"));
            }
        }

        [Fact]
        public void CopyDataMessage_ImportsAndActivatesTheFile()
        {
            string dir = TestEnv.Fresh();
            string file = Given(dir, "sent.ini", "[settings]\ngui_type = 3\n");
            using (MainForm form = Ui.Start())
            {
                // Packs the file path into a COPYDATASTRUCT with the wParam that marks a K2X file,
                // copies it to unmanaged memory and hands the message straight to WndProc.
                K2XCommon.COPYDATASTRUCT cds = K2XCommon.COPYDATASTRUCT.CreateForString(0, file);
                System.IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                Marshal.StructureToPtr(cds, ptr, false);
                Message m = Message.Create(form.Handle, WinAPI.WM_COPYDATA, (System.IntPtr)K2XCommon.WM_COPYDATA__WPARAM__K2X_FILE, ptr);
                Ui.Call(form, "WndProc", m);
                // The block and cds are released only after WndProc has returned, because the
                // message points into them.
                Marshal.FreeHGlobal(ptr);
                cds.Clear();

                Assert.Equal(Ini("sent"), form.core_config);
                Assert.True(Listed(form, "sent"));
            }
        }
    }
}

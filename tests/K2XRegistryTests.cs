/*
 * Checks that K2XRegistry.Setup handles a stored configuration path whose file does not exist. It
 * returns false, switches to the default profile file, creates that file on disk and writes the
 * default path back under the registry key that StoredConfig reads.
 */
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace keys2xinput_gui.Tests
{
    public class K2XRegistryTests
    {
        private static string StoredConfig()
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Keys2XInput"))
                return (string)rk.GetValue("CurrentConfiguration");
        }

        [Fact]
        public void Setup_StoredPathThatIsGoneFallsBackToTheDefault()
        {
            string dir = TestEnv.Fresh();
            K2XRegistry.SetCurrentConfigLocation(Path.Combine(dir, "gone.ini"));
            string config = "";
            bool upgrade = false;

            Assert.False(K2XRegistry.Setup(ref config, ref upgrade));

            Assert.Equal(K2XFolder.GetDefaultIniFile(), config);
            Assert.True(File.Exists(config));
            Assert.Equal(config, StoredConfig());
        }
    }
}

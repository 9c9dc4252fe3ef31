using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace keys2xinput_gui.Tests
{
    /// <summary>
    /// Gives each test a new %localappdata% folder and no stored settings, as on a first run.
    /// </summary>
    public static class TestEnv
    {
        public static string Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "k2x-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("localappdata", dir);
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Keys2XInput", false);
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Privino", false);
            return dir;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        private static readonly string[] KEYS = { @"SOFTWARE\Keys2XInput", @"SOFTWARE\Privino" };

        /// <summary>
        /// The settings the user had before the tests ran are put back when they end.
        /// </summary>
        static TestEnv()
        {
            Dictionary<string, Dictionary<string, (object, RegistryValueKind)>> saved = new Dictionary<string, Dictionary<string, (object, RegistryValueKind)>>();
            foreach (string key in KEYS)
            {
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(key))
                {
                    if (rk != null)
                        saved[key] = rk.GetValueNames().ToDictionary(n => n, n => (rk.GetValue(n), rk.GetValueKind(n)));
                }
            }
            EventHandler restore = (s, e) =>
            {
                foreach (string key in KEYS)
                {
                    using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(key))
                    {
                        foreach (string name in rk.GetValueNames())
                            rk.DeleteValue(name);
                        if (saved.ContainsKey(key))
                            foreach (var value in saved[key])
                                rk.SetValue(value.Key, value.Value.Item1, value.Value.Item2);
                        rk.Flush();
                    }
                }
            };
            AppDomain.CurrentDomain.ProcessExit += restore;
            AppDomain.CurrentDomain.DomainUnload += restore;
        }

        public static string Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "k2x-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("localappdata", dir);
            // The core stand-in of the test before ends, and this test's core registers its window
            // in a folder of its own.
            IntPtr core = K2XCoreClient.FindCore();
            if (core != IntPtr.Zero)
                K2XCoreClient.CloseCore(core);
            Environment.SetEnvironmentVariable("K2X_WINAPI_DIR", Path.Combine(dir, "winapi"));
            // Settings as on a first run, but no test reaches the vendor's server: the update and
            // news tests start the stand-in server.
            foreach (string key in KEYS)
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            K2XRegistry.SetAutoUpdate(false);
            K2XRegistry.SetNewsAutoUpdate(false);
            return dir;
        }
    }
}

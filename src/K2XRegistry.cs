/*
 * Reads and writes the GUI's per-user settings as named values under one HKCU key. Each getter
 * falls back to a built-in default when its value is absent, and some getters also write that
 * default back. Setup runs at startup: it makes sure the profiles folder exists, settles which
 * configuration file is current, clears a legacy flag, and seeds the hotkey values by calling
 * GetHotKeyValues after closing its own key handle. GetUpdateVars feeds the update checker and
 * obtains a per-user ID through GetUUID, which prefers a separate publisher key over this
 * program's own key.
 */
using Microsoft.Win32;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

// Integer registry variables are always stored as Little Endian
namespace keys2xinput_gui
{
    /// <summary>
    /// Static helpers over HKCU\SOFTWARE\Keys2XInput. Each call opens the key with CreateSubKey, so
    /// the key is created on first use, and closes it before returning. The calls take turns (the
    /// update and news checks call from worker threads): Mono's registry drops a key that another
    /// thread closes meanwhile.
    /// </summary>
    public class K2XRegistry
    {
        /// <summary>
        /// Leaves classname as an empty string when the value is missing; if the key cannot be
        /// opened, the caller's existing value is kept untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void GetGuiClassName(ref string classname)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                classname = (string)rk.GetValue("GUIClassName", "");
                rk.Close();
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetGuiClassName(string classname)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                rk.SetValue("GUIClassName", classname, RegistryValueKind.String);
                rk.Close();
            }
        }
        /// <summary>
        /// Falls back to "en" when no Language value has been stored; as with the other ref
        /// getters, a failed key open leaves lang unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void GetLanguage(ref string lang)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                lang = (string)rk.GetValue("Language", "en");
                rk.Close();
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetLanguage(string lang)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                rk.SetValue("Language", lang, RegistryValueKind.String);
                rk.Close();
            }
        }
        /// <summary>
        /// Returns true when no configuration path was stored or the key could not be opened. A
        /// stored path whose file no longer exists is replaced by the default ini file, but the
        /// method still returns false. bIsFirstGUITypeUpgrade is only assigned after the key opens,
        /// so on failure it keeps the caller's value.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool Setup(ref string currentConfig, ref bool bIsFirstGUITypeUpgrade)
        {
            bool config_file_missing = true;

            // Check if there's a profiles folder and dump profiles if not (K2X installation folder)
            if (!System.IO.Directory.Exists(K2XFolder.GetDefaultIniFolder()))
            {
                // The profile folder check runs before any registry access, so the folder is
                // populated even when the registry key cannot be opened.
                K2XFolder.DumpAllProfiles();
            }

            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if(rk == null)
            {
                return config_file_missing;
            }

            currentConfig = (string)rk.GetValue("CurrentConfiguration", "");
            // An empty string here means nothing was stored, since GetValue returns the "" default
            // for a missing value; this flag is what the method returns.
            config_file_missing = (currentConfig == "");
            if (config_file_missing || !System.IO.File.Exists(currentConfig))
            {
                // Also taken when the stored path points to a file that no longer exists; the
                // default path is written back so later reads agree with currentConfig.
                currentConfig = K2XFolder.GetDefaultIniFile();
                rk.SetValue("CurrentConfiguration", currentConfig, RegistryValueKind.String);
            }

            // The -1 default marks absence; any stored DWORD, even 0, counts as present and
            // triggers the upgrade branch.
            int value = (int)rk.GetValue("RemappingEnabled", -1);
            if (value != -1)
            {
                // Obsolete value from older versions, remove it
                rk.DeleteValue("RemappingEnabled", false);
                // If this registry value is found then the user is upgrading a very old version
                bIsFirstGUITypeUpgrade = true;
            }
            else
            {
                bIsFirstGUITypeUpgrade = false;
            }

            // Closed before GetHotKeyValues, which opens its own handle to the same key; the
            // synchronized lock is a reentrant monitor, so that nested call on the same thread
            // does not block.
            rk.Close();

            // Make sure the hotkey values exist
            int hotkeyMod = 0;
            int hotkey = 0;
            // Called only for its side effect of writing the default hotkey values when they are
            // missing; the numbers it returns are discarded.
            GetHotKeyValues(ref hotkeyMod, ref hotkey);

            return config_file_missing;
        }

        /// <summary>
        /// Resolves the per-user ID in three steps: the publisher key's ID, else the ID stored
        /// under this program's key (copied over to the publisher key), else a fresh GUID. rk_k2x
        /// must be an open key; it is only read here, never written or closed. There is no
        /// synchronized attribute; the only caller in this class is GetUpdateVars, which holds the
        /// lock.
        /// </summary>
        private static void GetUUID(ref string uuid, ref RegistryKey rk_k2x)
        {
            RegistryKey rk_publisher = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Privino");
            if (rk_publisher != null)
            {
                uuid = (string)rk_publisher.GetValue("ID", "");
                if (uuid == "")
                {
                    // Move the UUID to the 'publisher' section
                    uuid = (string)rk_k2x.GetValue("ID", "");
                    if (uuid == "")
                    {
                        // Guid.ToString() yields the 36-character hyphenated form; removing the
                        // four hyphens leaves 32 hex characters.
                        uuid = Guid.NewGuid().ToString().Replace("-", string.Empty);
                    }
                    // Written in both fallback cases, so the same ID is found on the next run; the
                    // old copy under the program's key is left in place.
                    rk_publisher.SetValue("ID", uuid, RegistryValueKind.String);
                }
                rk_publisher.Close();
            }
            else
            {
                uuid = "00000000000000000000000000000000";
            }
        }

        // Version update routine
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void GetUpdateVars(ref string id, ref bool bAutoUpdate, ref long lastUpdateCheck, ref long updateInterval, ref string uinst_version)
        {
            // If the key cannot be opened, every ref argument, including id, keeps the caller's
            // value. AutoUpdate defaults to on and that default is persisted. The two time values
            // default to 0 without being written, and the version defaults to "0.0.0".
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");

            if (rk == null)
            {
                return;
            }

            GetUUID(ref id, ref rk);

            int value = (int)rk.GetValue("AutoUpdate", -1);
            if (value == -1)
            {
                value = 1;
                // Written back so the key holds an explicit value after the first read.
                rk.SetValue("AutoUpdate", value, RegistryValueKind.DWord);
            }

            // Any nonzero DWORD means enabled, so a stored 2 still reads as true.
            bAutoUpdate = (value != 0);

            // Unboxed as long because the setters below store these as QWORD. LastUpdateCheck
            // holds a DateTime file time and UpdateInterval a count of hours, as K2XUpdate uses
            // them.
            lastUpdateCheck = (long)rk.GetValue("LastUpdateCheck", (long)0);
            updateInterval = (long)rk.GetValue("UpdateInterval", (long)0);

            uinst_version = (string)rk.GetValue("UpdateUinstVersion", "0.0.0");

            rk.Close();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetAutoUpdate(bool bAutoUpdate)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                rk.SetValue("AutoUpdate", bAutoUpdate ? 1 : 0, RegistryValueKind.DWord);
                rk.Close();
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetLastUpdateCheck(long lastUpdateCheck)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                // Stored as QWORD so GetUpdateVars can unbox it as long.
                rk.SetValue("LastUpdateCheck", lastUpdateCheck, RegistryValueKind.QWord);
                rk.Close();
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetUpdateInterval(long updateInterval)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                rk.SetValue("UpdateInterval", updateInterval, RegistryValueKind.QWord);
                rk.Close();
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetUpdateUinstVersion(string uinst_version)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                rk.SetValue("UpdateUinstVersion", uinst_version, RegistryValueKind.String);
                rk.Close();
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetRunAsAdminValue(bool bAdmin)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                // Stored as a DWORD 0 or 1; GetRunAsAdminValue treats any nonzero value as true.
                rk.SetValue("StartAsAdministrator", bAdmin ? 1 : 0, RegistryValueKind.DWord);
                rk.Close();
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool GetRunAsAdminValue()
        {
            int value = 0;
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                // Defaults to false both when the value is missing and when the key cannot be
                // opened.
                value = (int)rk.GetValue("StartAsAdministrator", 0);
                rk.Close();
            }

            return value != 0;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void GetHotKeyValues(ref int hotkeyMod, ref int hotkey)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk == null)
            {
                return;
            }

            // -1 marks a missing value. The defaults from K2XCommon are persisted so the next read
            // finds real values, and each of the two values is seeded independently of the other.
            hotkeyMod = (int)rk.GetValue("HotKeyMod", -1);
            if (hotkeyMod == -1)
            {
                hotkeyMod = K2XCommon.K2X_HOTKEY_MOD_DEFAULT;
                rk.SetValue("HotKeyMod", hotkeyMod, RegistryValueKind.DWord);
            }

            hotkey = (int)rk.GetValue("HotKey", -1);
            if (hotkey == -1)
            {
                hotkey = K2XCommon.K2X_HOTKEY_DEFAULT;
                rk.SetValue("HotKey", hotkey, RegistryValueKind.DWord);
            }

            rk.Close();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetHotKeyValues(int hotkeyMod, int hotkey)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                rk.SetValue("HotKeyMod", hotkeyMod, RegistryValueKind.DWord);
                rk.SetValue("HotKey", hotkey, RegistryValueKind.DWord);
                rk.Close();
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool GetHotKeySound()
        {
            int value = 0;
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                // Off unless a nonzero DWORD is stored; the default is not written back.
                value = (int)rk.GetValue("HotKeySound", 0);
                rk.Close();
            }

            return value != 0;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetHotKeySound(bool bHotKeySound)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                rk.SetValue("HotKeySound", bHotKeySound ? 1 : 0, RegistryValueKind.DWord);
                rk.Close();
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetCurrentConfigLocation(string currentConfig)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                // Unlike Setup, this does not check that the file exists; Setup replaces a missing
                // file with the default on the next start.
                rk.SetValue("CurrentConfiguration", currentConfig, RegistryValueKind.String);
                rk.Close();
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static int GetColorMode()
        {
            int value = 0;
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                value = (int)rk.GetValue("ColorMode", 0);
                rk.Close();
            }
            // Only bit 0 is kept, so the result is always 0 or 1: a stored 3 reads as 1 and a
            // stored 2 reads as 0.
            return (value & 0x00000001);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetColorMode(int colorMode)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                // The full int is stored unmasked; GetColorMode applies the mask on read.
                rk.SetValue("ColorMode", colorMode, RegistryValueKind.DWord);
                rk.Close();
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static bool GetNewsAutoUpdate()
        {
            bool value = true;
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                // Unlike the other flags in this class, news updates default to on (1) when the
                // value is missing, and that default is not written back.
                value = ((int)rk.GetValue("NewsAutoUpdate", 1) != 0);
                rk.Close();
            }
            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetNewsAutoUpdate(bool bAutoUpdate)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                rk.SetValue("NewsAutoUpdate", bAutoUpdate ? 1 : 0, RegistryValueKind.DWord);
                rk.Close();
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static long GetNewsLastUpdateCheck()
        {
            long value = 0;
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                // Stored as QWORD by SetNewsLastUpdateCheck, so it unboxes as long; 0 is returned
                // for a missing value or an unopened key.
                value = (long)rk.GetValue("NewsLastUpdateCheck", (long)0);
                rk.Close();
            }
            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetNewsLastUpdateCheck(long lastUpdateCheck)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                rk.SetValue("NewsLastUpdateCheck", lastUpdateCheck, RegistryValueKind.QWord);
                rk.Close();
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static long GetNewsUpdateInterval()
        {
            long value = 0;
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                // Same QWORD rule as the last-check value; 0 is returned when nothing is stored.
                value = (long)rk.GetValue("NewsUpdateInterval", (long)0);
                rk.Close();
            }
            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetNewsUpdateInterval(long updateInterval)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Keys2XInput");
            if (rk != null)
            {
                rk.SetValue("NewsUpdateInterval", updateInterval, RegistryValueKind.QWord);
                rk.Close();
            }
        }
    }
}

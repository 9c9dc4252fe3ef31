/*
 * Holds the program's shared constants, such as registry names, window messages and status codes,
 * plus static helpers for key names, opening URLs, elevation, OS and region queries. The two
 * SendMessageMarshaled methods form a pair: the sender packs a Unicode string into a
 * COPYDATASTRUCT and sends it as WM_COPYDATA with wParam WM_COPYDATA__WPARAM__K2X_FILE, and the
 * receiver reads the string back from lParam while handling that message.
 */
using keys2xinput_gui.Properties;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace keys2xinput_gui
{
	public static class K2XCommon
	{
		public const string PRIVINO_REGISTRY_KEY = @"SOFTWARE\Privino";
		public const string PRIVINO_REGISTRY_UUID = "ID";

		public const int VK_NUMPAD_ENTER = 7;

		/// <summary>
		/// These numbers start at 1024, the Win32 WM_USER base; GET_STATUS and GUI_UPDATE_STATUS
		/// share that value and are told apart only by which window receives them.
		/// </summary>
		public const int WM_K2X__CORE_GET_STATUS = 1024;
		public const int WM_K2X__CORE_GET_ENABLE = 1025;
		public const int WM_K2X__CORE_SET_ENABLE = 1026;
		public const int WM_K2X__CORE_UPDATE_CONFIG = 1027;
		public const int WM_K2X__CORE_GET_PLAYER_NUMBER = 1028;

		public const int WM_K2X__GUI_UPDATE_STATUS = 1024;

		public const int WM_COPYDATA__WPARAM__K2X_FILE = 1;

		public const string K2X_GUI_TITLE_NAME = "Keys2XInput";
		public const string K2X_GUI_APP_NAME = "keys2xinput.exe";
		public const string K2X_GUI_README_NAME = "readme.txt";

		public const string K2X_CORE_CLASS_NAME = "Keys2XInputClass";
		public const string K2X_CORE_TITLE_NAME = "Keys2XInputCore";
		public const string K2X_CORE_APP_NAME = "keys2xinput_core.exe";
		public const string K2X_REGISTRY_KEY = @"SOFTWARE\Keys2XInput";
		public const string K2X_REGISTRY_LANGUAGE = "Language";
		public const string deprecated_K2X_REGISTRY_UUID = "ID";
		public const string K2X_REGISTRY_CONFIG_VALUE = "CurrentConfiguration";
		public const string K2X_REGISTRY_ADMIN_VALUE = "StartAsAdministrator";
		public const string K2X_REGISTRY_GUI_AUTO_UPDATE = "AutoUpdate";
		public const string K2X_REGISTRY_GUI_LAST_UPDATE_CHECK = "LastUpdateCheck";
		public const string K2X_REGISTRY_GUI_UPDATE_INTERVAL = "UpdateInterval";
		public const string K2X_REGISTRY_GUI_UPDATE_UINST_VERSION = "UpdateUinstVersion";
		public const string K2X_REGISTRY_GUI_COLOR_MODE = "ColorMode";
		public const string deprecated_K2X_REGISTRY_ENABLED_VALUE = "RemappingEnabled";
		public const string K2X_REGISTRY_GUICLASS_VALUE = "GUIClassName";
		public const string K2X_REGISTRY_HOTKEY_SOUND_VALUE = "HotKeySound";
		public const string K2X_REGISTRY_GUI_NEWS_AUTO_UPDATE = "NewsAutoUpdate";
		public const string K2X_REGISTRY_GUI_NEWS_LAST_UPDATE_CHECK = "NewsLastUpdateCheck";
		public const string K2X_REGISTRY_GUI_NEWS_UPDATE_INTERVAL = "NewsUpdateInterval";
		public const string K2X_REGISTRY_HOTKEY_MOD_VALUE = "HotKeyMod";
		public const string K2X_REGISTRY_HOTKEY_VALUE = "HotKey";
		public const int K2X_HOTKEY_MOD_DEFAULT = 1;
		/// <summary>
		/// The character code of '0', which is 48.
		/// </summary>
		public const int K2X_HOTKEY_DEFAULT = (int) ('0');
		public const string K2X_DEFAULT_INI_FOLDER = @"\Keys2XInput";
		public const string K2X_DEFAULT_INI_FILE = @"\Keys2XInput\k2x.ini";

		// codes xinput
		public const int K2X_STATUS_OK = 0;
		/// <summary>
		/// StatusesText keys its texts by these numbers, with 4, 5, 7 and 8 sharing one text and
		/// K2X_STATUS_NONE matching status_FFFF.
		/// </summary>
		public const int K2X_STATUS_VIGEM_NOT_PLAYER_1 = 1;
		public const int K2X_STATUS_VIGEM_FATAL = 2;
		public const int K2X_STATUS_VIGEM_CONNECT_ERROR = 3;
		public const int K2X_STATUS_VIGEM_CANT_ADD_CONTROLLER = 4;
		public const int K2X_STATUS_VIGEM_CANT_RETRIEVE_INDEX = 5;
		public const int K2X_STATUS_VIGEM_AFTER_API_USAGE_FAIL = 6;
		public const int K2X_STATUS_VIGEM_PLAYER_OUT_OF_RANGE = 7;
		public const int K2X_STATUS_VIGEM_CANT_SET_INITIAL_STATE = 8;
		public const int K2X_STATUS_CANT_HOOK_INPUT = 9;
		public const int K2X_STATUS_NONE = 0xFFFF;

		public const string K2X_V1_MUTEX_NAME = "Keys2XInput_single_instance";
		public const string K2X_V1_CLASS_NAME = "Keys2XInputClass";
		public const string K2X_V1_TITLE_NAME = "Keys2XInput";

		/// <summary>
		/// Bit flags that combine with OR, e.g. USE_POINT_WINDOW | USE_PADDING = 0x2 | 0x8 = 0xA.
		/// </summary>
		public const int K2X__CONFINE_MOUSE_OPT__SUBTRACT_BORDER_RESIZE = 0x1;
		public const int K2X__CONFINE_MOUSE_OPT__USE_POINT_WINDOW = 0x2;
		public const int K2X__CONFINE_MOUSE_OPT__USE_CLIENT_RECT = 0x4;
		public const int K2X__CONFINE_MOUSE_OPT__USE_PADDING = 0x8;


		/// <summary>
		/// Field order and sequential layout mirror the Win32 COPYDATASTRUCT, so StructureToPtr and
		/// PtrToStructure map it to and from the native block.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct COPYDATASTRUCT
		{
			public IntPtr dwData;
			public int cbData;

			public IntPtr lpData;

			/// <summary>
			/// Frees the buffer from CreateForString; the zero check makes repeated calls harmless,
			/// but only this copy of the struct is reset.
			/// </summary>
			public void Clear()
			{
				if (this.lpData != IntPtr.Zero)
				{
					Marshal.FreeCoTaskMem(this.lpData);
					this.lpData = IntPtr.Zero;
					this.cbData = 0;
				}
			}

			public string AsUnicodeString
			{
				get
				{
					// Reads up to the first null character; cbData is not used.
					return Marshal.PtrToStringUni(this.lpData);
				}
			}

			public static COPYDATASTRUCT CreateForString(int dwData, string value)
			{
				COPYDATASTRUCT cds = new COPYDATASTRUCT();
				cds.dwData = (IntPtr)dwData;
				cds.lpData = Marshal.StringToCoTaskMemUni(value);
				// The count includes the terminating null, e.g. "abc" gives (3 + 1) * 2 = 8 bytes.
				cds.cbData = (value.Length + 1) * 2; //2byte per 1 char, in unicode

				return cds;
			}
		}


		/// <summary>
		/// Key code VK_NUMPAD_ENTER gets a fixed name; every other byte is cast to Keys and named
		/// by KeysConverter.
		/// </summary>
		public static string GetKeyDescription(byte key)
		{
			// VK codes has no conversion to string 
			if (key == VK_NUMPAD_ENTER)
			{
				return "NumpadEnter";
			}

			KeysConverter keysConverter = new KeysConverter();
			return keysConverter.ConvertToString( (Keys) key);
		}

		public static void LaunchWebsite(string url)
		{
			System.Diagnostics.Process p = new System.Diagnostics.Process();

			try
			{
				// Shell execution opens a URL with its registered handler; any failure is
				// swallowed, so the caller gets no sign that nothing opened.
				p.StartInfo.UseShellExecute = true;
				p.StartInfo.FileName = url;
				p.Start();
			}
			catch (System.Exception)
			{
			}

		}

		public static bool AreWeRunningAsAdmin()
		{
			System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
			System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(identity);
			return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
		}

		/// <summary>
		/// Returns true only when a new elevated instance was started; false when already admin,
		/// when bWantAdmin is false, or when starting fails, such as when the elevation prompt is
		/// declined.
		/// </summary>
		public static bool CheckForAdminPrivileges(bool bWantAdmin, bool appendArguments = true)
		{
			if (AreWeRunningAsAdmin())  // already admin, no need to re-elevate
				return false;

			if (bWantAdmin)
			{
				string[] arrCommandLine = System.Environment.GetCommandLineArgs();
				string args = string.Empty;

				// Only the first argument after the program path is forwarded, wrapped in quotes.
				if (arrCommandLine.Length > 1 && arrCommandLine[1].Length > 0 && appendArguments)
				{
					args = "\"" + arrCommandLine[1] + "\"";
				}

				try
				{
					// CodeBase is a file URI, so LocalPath turns it into a plain path to this
					// executable.
					System.Diagnostics.ProcessStartInfo startInfo =
						new System.Diagnostics.ProcessStartInfo(new System.Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath);

					if (args != string.Empty)
					{
						startInfo.Arguments = args;
					}

					startInfo.UseShellExecute = true;
					startInfo.Verb = "runas";
					System.Diagnostics.Process.Start(startInfo);
					return true;
				}
				catch (System.Exception)
				{
					return false;
				}
			}
			return false;
		}
		public static bool IsWindows10OrHigher()
		{
			Version win10 = new Version(10, 0);
			return Environment.OSVersion.Version >= win10;
		}

		public static string GetMachineGeoInformation(WinAPI.SysGeoType geoType)
		{
			int geo_id = WinAPI.GetUserGeoID(WinAPI.GeoClass.Nation);
			int sys_lang_id = WinAPI.GetUserDefaultLCID();

			StringBuilder info = new StringBuilder(256);
			// Fills up to 256 characters for the user's nation, requested in the user's default
			// locale, then trims surrounding whitespace.
			WinAPI.GetGeoInfo(geo_id, geoType, info, info.Capacity, sys_lang_id);

			return info.ToString().Trim();
		}

		public static bool SendMessageMarshaled_SetCopyProfile(IntPtr hWnd, string k2x_file)
		{
			try
			{
				COPYDATASTRUCT cds = COPYDATASTRUCT.CreateForString(0, k2x_file);

				IntPtr cds_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(cds)); //get OS memory for cds

				Marshal.StructureToPtr(cds, cds_ptr, false); //write the C/C++-style struct to unmanaged memory

				// SendMessage returns only after the target window has handled the message, so
				// both buffers can be freed right after it.
				WinAPI.SendMessage(hWnd, WinAPI.WM_COPYDATA, (IntPtr)K2XCommon.WM_COPYDATA__WPARAM__K2X_FILE, cds_ptr);

				// Only error 5 counts as failure; any other error still yields true.
				bool ret = Marshal.GetLastWin32Error() != 5; // ERROR_ACCESS_DENIED

				Marshal.FreeHGlobal(cds_ptr);
				cds.Clear();

				return ret;
			}
			catch (Exception e)
			{
				MessageBox.Show("[x] Error: " + e.Message);
				// An exception is reported and yields true, the same as success.
				return true;
			}
		}

		/// <summary>
		/// Must run while that WM_COPYDATA message is being handled, since the sender frees its
		/// buffers once SendMessage returns; yields an empty string if reading fails.
		/// </summary>
		public static string SendMessageMarshaled_GetCopyProfile(IntPtr lParam)
		{
			string k2x_profile = string.Empty;
			try
			{
				K2XCommon.COPYDATASTRUCT cds = (K2XCommon.COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(K2XCommon.COPYDATASTRUCT));

				k2x_profile = cds.AsUnicodeString;
			}
			catch (Exception e)
			{
				MessageBox.Show("[x] Error: " + e.Message);
			}
			return k2x_profile;
		}
	}
}

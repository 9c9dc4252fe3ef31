/*
 * Builds the default profile paths under %localappdata% and writes the bundled profile text to
 * that file.
 */
using keys2xinput_gui.Properties;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace keys2xinput_gui
{
	public class K2XFolder
	{
		public static string DumpAllProfiles()
		{

			try
			{
				string defaultFolder = GetDefaultIniFolder();

				if (!Directory.Exists(defaultFolder))
				{
					Directory.CreateDirectory(defaultFolder);
				}
				// Overwrites any existing file; ASCII encoding turns non-ASCII characters into
				// '?'. The path is returned even if writing failed.
				File.WriteAllText(defaultFolder + "\\k2x.ini", Resources.Keys2XInput, Encoding.ASCII);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return GetDefaultIniFile();
		}

		public static string GetDefaultIniFile()
		{
			// The constant starts with a backslash, so the result is the expanded local app data
			// folder followed by \Keys2XInput\k2x.ini.
			return Environment.ExpandEnvironmentVariables("%localappdata%" + K2XCommon.K2X_DEFAULT_INI_FILE);
		}

		public static string GetDefaultIniFolder()
		{
			return Environment.ExpandEnvironmentVariables("%localappdata%" + K2XCommon.K2X_DEFAULT_INI_FOLDER);
		}
	}
}

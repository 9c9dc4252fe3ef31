using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// The Windows calls the program makes. On Windows they reach user32, gdi32 and kernel32;
    /// elsewhere the libraries of the same names in stubs/winapi stand in for them.
    /// </summary>
    public static class WinAPI
    {
        public const int WM_SYSCOMMAND = 0x0112;
        public const int WM_CLOSE = 0x0010;
        public const int WM_COPYDATA = 0x004A;

        public enum SysGeoType
        {
            GEO_ISO3 = 5,
        }

        public enum GeoClass
        {
            Nation = 16,
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern short GetAsyncKeyState(Keys vKey);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("kernel32.dll")]
        public static extern int GetUserGeoID(GeoClass geoClass);

        [DllImport("kernel32.dll")]
        public static extern int GetUserDefaultLCID();

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetGeoInfo(int location, SysGeoType geoType, StringBuilder lpGeoData, int cchData, int langId);
    }
}

using System;

namespace keys2xinput_gui
{
    /// <summary>
    /// The calls to the remapping core, each a window message to the core's window.
    /// </summary>
    public static class K2XCoreClient
    {
        /// <summary>The core's window, or IntPtr.Zero when the core isn't running.</summary>
        public static IntPtr FindCore()
        {
            return WinAPI.FindWindow(K2XCommon.K2X_CORE_CLASS_NAME, K2XCommon.K2X_CORE_TITLE_NAME);
        }

        /// <summary>One of the K2XCommon.K2X_STATUS_* codes.</summary>
        public static int GetStatus(IntPtr hWnd)
        {
            return (int)WinAPI.SendMessage(hWnd, K2XCommon.WM_K2X__CORE_GET_STATUS, IntPtr.Zero, IntPtr.Zero);
        }

        public static bool GetCoreEnabled(IntPtr hWnd)
        {
            return WinAPI.SendMessage(hWnd, K2XCommon.WM_K2X__CORE_GET_ENABLE, IntPtr.Zero, IntPtr.Zero) != IntPtr.Zero;
        }

        public static void SetCoreEnabled(IntPtr hWnd, bool enable)
        {
            WinAPI.SendMessage(hWnd, K2XCommon.WM_K2X__CORE_SET_ENABLE, (IntPtr)(enable ? 1 : 0), IntPtr.Zero);
        }

        /// <summary>Makes the core read its profile again.</summary>
        public static void UpdateConfig(IntPtr hWnd)
        {
            WinAPI.SendMessage(hWnd, K2XCommon.WM_K2X__CORE_UPDATE_CONFIG, IntPtr.Zero, IntPtr.Zero);
        }

        public static int GetPlayerNumber(IntPtr hWnd)
        {
            return (int)WinAPI.SendMessage(hWnd, K2XCommon.WM_K2X__CORE_GET_PLAYER_NUMBER, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>Asks the core to end.</summary>
        public static void CloseCore(IntPtr hWnd)
        {
            WinAPI.SendMessage(hWnd, WinAPI.WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
        }
    }
}

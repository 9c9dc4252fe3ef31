using System;

namespace keys2xinput_gui
{
    /// <summary>
    /// The calls to the remapping core, each a window message to the core's window.
    /// </summary>
    public static class K2XCoreClient
    {
        public static void SetCoreEnabled(IntPtr hWnd, bool enable)
        {
            WinAPI.SendMessage(hWnd, K2XCommon.WM_K2X__CORE_SET_ENABLE, (IntPtr)(enable ? 1 : 0), IntPtr.Zero);
        }
    }
}

/*
 * Exposes the Win32 RegisterHotKey and UnregisterHotKey calls so a window handle can bind a
 * system-wide key combination to an id.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TortaVo.Common.Function
{
    /// <summary>
    /// 系统热键 (窗体在 WndProc 中处理 WM_HOTKEY)
    /// </summary>
    public static class HotKey
    {
        /// <summary>
        /// Values are bit flags combined with |; for example Ctrl | Shift passes 6.
        /// </summary>
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    }
}

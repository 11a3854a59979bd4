/*
 * Declares P/Invoke signatures for user32.dll functions that maximize a window, read and set its
 * title, read its class name and enumerate the windows a thread owns. SetWindowText and
 * GetClassName set the last Win32 error, so callers can read it after a failed call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DrataLor.Native.WinApi.Wrappers
{
    public static class User32
    {
        public enum CmdShow
        {
            /// <summary>
            /// Passed to ShowWindow as nCmdShow.
            /// </summary>
            SwMaximize = 3
        }

        /// <summary>
        /// Called once per window; returning false stops the enumeration.
        /// </summary>
        public delegate bool EnumThreadWindowsCallback(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, CmdShow nCmdShow);

        /// <summary>
        /// Returns the length without the terminating null, so a buffer for GetWindowText needs one
        /// more character.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetWindowTextLength(IntPtr hWnd);

        /// <summary>
        /// maxCount counts the terminating null; the return is the number of characters copied.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int maxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool SetWindowText(IntPtr hWnd, string text);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount);

        [DllImport("user32.dll")]
        public static extern bool EnumThreadWindows(uint threadId, EnumThreadWindowsCallback callback, IntPtr lParam);
    }
}

/*
 * Wraps a Win32 window handle and implements IWindow through User32 calls: ShowWindow to maximize,
 * and the window text calls to read or write the caption. Subclasses may construct it without a
 * handle and assign HWnd afterwards through the protected setter. It can also read the window's
 * class name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using DrataLor.Native.WinApi.Wrappers;

namespace DrataLor.Native.WinApi
{
    public class Window : IWindow
    {
        const int _CLASS_NAME_LENGTH = 1024;

        protected Window() {}

        public Window(IntPtr hWnd)
        {
            HWnd = hWnd;
        }

        public IntPtr HWnd {
            get;
            protected set;
        }

        #region IWindow implementation
        public void Maximize()
        {
            User32.ShowWindow(HWnd, User32.CmdShow.SwMaximize);
        }

        public string Title
        {
            get
            {
                var textLength = User32.GetWindowTextLength(HWnd);
                if (textLength == 0)
                {
                    return String.Empty;
                }
                // One extra character is added for the null terminator; a text length of 7 gives
                // capacity 8.
                var sb = new StringBuilder(textLength + 1);
                User32.GetWindowText(HWnd, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                // A false return becomes a Win32Exception carrying the last Win32 error code.
                if ( ! User32.SetWindowText(HWnd, value) )
                {
                    throw new Win32Exception( Marshal.GetLastWin32Error() );
                }
            }
        }
        #endregion

        public string GetClassName()
        {
            var ret = new StringBuilder(_CLASS_NAME_LENGTH);
            // GetClassName returns the number of characters copied, so zero signals failure.
            if (0 == User32.GetClassName(HWnd, ret, ret.Capacity))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            return ret.ToString();
        }
    }
}

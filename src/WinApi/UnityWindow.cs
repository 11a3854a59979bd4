/*
 * Finds the window of class UnityWndClass among the windows owned by the calling thread and wraps
 * its handle as a Window. The constructor throws InvalidOperationException when no such window is
 * found.
 */
using DrataLor.Native.WinApi.Wrappers;

namespace DrataLor.Native.WinApi
{
    public class UnityWindow : Window
    {
        const string _UNITY_WINDOW_CLASS_NAME = "UnityWndClass";

        public UnityWindow()
        {
            HWnd = FindWindowHandle();
            if (HWnd == System.IntPtr.Zero)
            {
                throw new System.InvalidOperationException("Failed to find a window for class " + _UNITY_WINDOW_CLASS_NAME);
            }
        }

        static System.IntPtr FindWindowHandle()
        {
            var ret = System.IntPtr.Zero;

            // Only the current thread's windows are searched, so the window is found only when
            // this runs on the thread that created it.
            var threadId = Kernel32.GetCurrentThreadId();
            User32.EnumThreadWindows(
                threadId,
                (hWnd, lParam) =>
                {
                    // Each enumerated class name is compared ordinally; returning false stops
                    // enumeration at the first match, and true continues it.
                    if (hWnd != System.IntPtr.Zero &&
                        0 == string.CompareOrdinal(_UNITY_WINDOW_CLASS_NAME, new Window(hWnd).GetClassName()) )
                    {
                        ret = hWnd;
                        return false;
                    }
                    return true;
                },
                System.IntPtr.Zero
            );

            return ret;
        }
    }
}

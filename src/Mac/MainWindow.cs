/*
 * Forwards window maximize and title operations to a native macOS plugin library through P/Invoke,
 * so callers use the IWindow contract. The title getter asks the plugin for the title's length
 * first, then sizes a buffer and has the plugin fill it.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DrataLor.Native.Mac
{
    public class MainWindow : IWindow
    {
        [DllImport("libNativeMacPlugin")]
        private static extern void MaximizeMainWindow ();

        [DllImport("libNativeMacPlugin")]
        private static extern void SetMainWindowTitle (string title);

        [DllImport("libNativeMacPlugin", CharSet=CharSet.Ansi)]
        private static extern void GetMainWindowTitle (
            StringBuilder buffer,
            [MarshalAs(UnmanagedType.U4)] uint bufferLength
        );

        [DllImport("libNativeMacPlugin")]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern uint GetMainWindowTitleLength ();

        #region IWindow implementation
        public void Maximize ()
        {
            MaximizeMainWindow();
        }

        public string Title
        {
            get 
            {
                var bufferLength = GetMainWindowTitleLength();
                // A zero length returns early and skips the second native call.
                if (bufferLength == 0)
                {
                    return String.Empty;
                }
                // One extra slot is added for the terminating null; a 5-character title gives
                // capacity 6, which is then passed as the buffer length.
                var buffer = new StringBuilder((int)(1 + bufferLength));
                GetMainWindowTitle(buffer, (uint)buffer.Capacity);
                return buffer.ToString();
            }
            set { SetMainWindowTitle(value); }
        }
        #endregion
    }

}

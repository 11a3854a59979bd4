/*
 * Windows tests create windows on the test thread and check that UnityWindow finds the one of
 * class UnityWndClass, reads and sets its title, and maximizes it. Other tests cover a thread with
 * no such window, an empty title and a zero handle. The AppKit test reads the main window's title
 * before and after a window is opened.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using DrataLor.Native.Mac;
using DrataLor.Native.WinApi;
using Xunit;

namespace DrataLor.Native.Tests
{
    public class WindowTests
    {
        // The editor's part, in the user32 stand-in.
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr CreateWindowExW(uint exStyle, string className, string windowName);

        [DllImport("user32.dll")]
        static extern bool IsZoomed(IntPtr hWnd);

        [Fact]
        public void FindsAndDrivesTheEditorWindow()
        {
            // This window of another class is created first, so the lookup has to match by class
            // instead of taking the first window it finds.
            CreateWindowExW(0, "OtherWndClass", "Other");
            var hWnd = CreateWindowExW(0, "UnityWndClass", "Editor");
            var window = new UnityWindow();
            Assert.Equal(hWnd, window.HWnd);
            Assert.Equal("Editor", window.Title);
            // The accented title checks that Unicode text survives setting and reading it back.
            window.Title = "Éditeur";
            Assert.Equal("Éditeur", window.Title);
            window.Maximize();
            Assert.True(IsZoomed(hWnd));
        }

        [Fact]
        public void NoEditorWindowOnThisThreadThrows()
        {
            Exception error = null;
            // A new thread owns no windows, so the lookup finds nothing there; the exception is
            // recorded on that thread and checked after Join.
            var thread = new Thread(() => error = Record.Exception(() => new UnityWindow()));
            thread.Start();
            thread.Join();
            Assert.IsType<InvalidOperationException>(error);
        }

        [Fact]
        public void EmptyTitleAndMissingWindow()
        {
            Assert.Equal(String.Empty, new Window(CreateWindowExW(0, "OtherWndClass", "")).Title);
            var missing = new Window(IntPtr.Zero);
            // With a zero handle the native calls fail, and the wrapper must report native error
            // 1400 in a Win32Exception.
            Assert.Equal(1400, Assert.Throws<Win32Exception>(() => missing.GetClassName()).NativeErrorCode);
            Assert.Equal(1400, Assert.Throws<Win32Exception>(() => missing.Title = "Editor").NativeErrorCode);
        }
    }

    public class MainWindowTests
    {
        // The editor's part, in the AppKit stand-in.
        [DllImport("libAppKit")]
        static extern void OpenMainWindow(string title);

        [DllImport("libAppKit")]
        static extern bool IsMainWindowZoomed();

        [Fact]
        public void DrivesTheEditorMainWindow()
        {
            var window = new MainWindow();
            // Before any main window is open, the title reads as an empty string, not null.
            Assert.Equal(String.Empty, window.Title);
            OpenMainWindow("Editor");
            Assert.Equal("Editor", window.Title);
            window.Title = "Éditeur";
            Assert.Equal("Éditeur", window.Title);
            window.Maximize();
            // A second call must leave the window zoomed instead of toggling it back.
            window.Maximize();
            Assert.True(IsMainWindowZoomed());
        }
    }
}

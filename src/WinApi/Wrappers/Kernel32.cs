/*
 * Exposes Win32 GetCurrentThreadId from kernel32.dll for thread-scoped window enumeration.
 */
using System.Runtime.InteropServices;

namespace DrataLor.Native.WinApi.Wrappers
{
    public static class Kernel32
    {
        [DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId")]
        public static extern uint GetCurrentThreadId();
    }
}

using System.Runtime.InteropServices;

namespace VB3XFileExport
{
    /// <summary>
    /// The console window that the Console setting opens for trace output.
    /// </summary>
    internal static class Win32
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool AllocConsole();

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool FreeConsole();
    }
}

using System.Runtime.InteropServices;

namespace Support2
{
    /// <summary>
    /// Return codes compared with ChangeDisplaySettings results. Several names share one value, so
    /// a result cannot be told apart by name.
    /// </summary>
    class DisplayNative
    {
        public const int DispChangeFailed = -1;
        public const int DispChangeRestart = 1;
        public const int DispChangeBadMode = 2;
        public const int DispChangeSuccessful = 0;
        public const int DispChangeRestartPending = 1;
        public const int DispChangeBadFlags = -1;
        [DllImport("user32.dll", EntryPoint = "EnumDisplaySettings")]
        public static extern int EnumDisplaySettings(string deviceName, int modeNum, ref DEVMODE1 devMode);
        [DllImport("user32.dll", EntryPoint = "ChangeDisplaySettings")]
        public static extern int ChangeDisplaySettings(ref DEVMODE1 devMode, int flags);
    }
}

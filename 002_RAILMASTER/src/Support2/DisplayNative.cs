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

namespace Support2
{
    /// <summary>
    /// The Win32 DEVMODE structure (display fields) that EnumDisplaySettings and
    /// ChangeDisplaySettings fill and read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DEVMODE1
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmDeviceName;
        public short dmSpecVersion;
        public short dmDriverVersion;
        public short dmSize;
        public short dmDriverExtra;
        public int dmFields;
        public short dmOrientation;
        public short dmPaperSize;
        public short dmPaperLength;
        public short dmPaperWidth;
        public short dmScale;
        public short dmCopies;
        public short dmDefaultSource;
        public short dmPrintQuality;
        public short dmColor;
        public short dmDuplex;
        public short dmYResolution;
        public short dmTTOption;
        public short dmCollate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmFormName;
        public short dmLogPixels;
        public short dmBitsPerPel;
        public int dmPelsWidth;
        public int dmPelsHeight;
        public int dmDisplayFlags;
        public int dmDisplayFrequency;
    }
}

using Support;

namespace App.States
{
    /// <summary>
    /// Ixdalin Code version "R32-16M": eight hex characters (32 bits) holding EnergyMode 0-6, LowerLimit
    /// 7-11, ValueLow 12-18, ValueOne 19-23, KeyLevel 24-25, the checksum 26-29 and REST 30-31.
    /// </summary>
    class HexShortCode : PackedCode
    {
        private const string HexDigits = "0123456789ABCDEF";

        public HexShortCode(int Version) : base(Version, HexDigits, 4, 8, 8)
        {
            REST = AddField(2, Binary.DataFormat.Unsigned, false, 30);
            ResetToVersion();
        }
    }
}

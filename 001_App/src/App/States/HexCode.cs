using Support;

namespace App.States
{
    /// <summary>
    /// Ixdalin Code version "R32-7": ten hex characters. The first eight hold EnergyMode 0-6, LowerLimit
    /// 7-11, ValueLow 12-18, ValueOne 19-23, KeyLevel 24-25 and the checksum 26-29, as in IxdalinCodec;
    /// the last two hold ValueTwo 0-4 and Reserve 5-7.
    /// </summary>
    class HexCode : PackedCode
    {
        private const string HexDigits = "0123456789ABCDEF";

        public HexCode(int Version) : base(Version, HexDigits, 4, 8, 10)
        {
            ValueTwo = AddField(5, Binary.DataFormat.Power2, true, 0);
            Reserve = AddField(3, Binary.DataFormat.Unsigned, true, 5);
            ResetToVersion();
        }
    }
}

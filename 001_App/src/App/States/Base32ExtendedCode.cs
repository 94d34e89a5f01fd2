using Support;

namespace App.States
{
    /// <summary>
    /// Ixdalin Code version "R32-16S": Base32Code extended to ten characters of the base-32 alphabet.
    /// Characters 0-5 hold EnergyMode 0-6, LowerLimit 7-11, ValueLow 12-18, ValueOne 19-23, KeyLevel 24-25
    /// and the checksum 26-29; characters 6-9 hold ValueTwo 0-4, KeyEnergyMode 5-9, ValueThree 10-14 and
    /// Reserve 15-19.
    /// </summary>
    class Base32ExtendedCode : PackedCode
    {
        private const string Alphabet = "ABCDEFGHIKLMNOPRSTUVWXYZ12345678";

        public Base32ExtendedCode(int Version) : base(Version, Alphabet, 5, 6, 10)
        {
            ValueTwo = AddField(5, Binary.DataFormat.Power2, true, 0);
            KeyEnergyMode = AddField(5, Binary.DataFormat.Power2, true, 5);
            ValueThree = AddField(5, Binary.DataFormat.Power2, true, 10);
            Reserve = AddField(5, Binary.DataFormat.Unsigned, true, 15);
            ResetToVersion();
        }
    }
}

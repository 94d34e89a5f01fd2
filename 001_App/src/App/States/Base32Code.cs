using Support;

namespace App.States
{
    /// <summary>
    /// Ixdalin Code version "R32-LA": seven characters of the base-32 alphabet, five bits each.
    /// Characters 0-5 hold EnergyMode 0-6, LowerLimit 7-11, ValueLow 12-18, ValueOne 19-23, KeyLevel 24-25
    /// and the checksum 26-29; character 6 holds ValueTwo.
    /// </summary>
    class Base32Code : PackedCode
    {
        private const string Alphabet = "ABCDEFGHIKLMNOPRSTUVWXYZ12345678";

        public Base32Code(int Version) : base(Version, Alphabet, 5, 6, 7)
        {
            ValueTwo = AddField(5, Binary.DataFormat.Power2, true, 0);
            ResetToVersion();
        }
    }
}

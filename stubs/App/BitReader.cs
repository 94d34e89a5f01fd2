// Stand-in for 001_App's hidden number pool (App.States.BitReader). The real table is not in the first
// commit and is not rebuilt: every call returns its id itself as the number, except for the calls in Pins
// below. A call is pinned only where the id as its number stops a job (here: a code that cannot be read
// back); the value is the one the first commit shows plainly beside it (IxdalinCodec's layout, the unused
// GroupCount and BufferSize consts), else the one every use allows (see ../../README.md).
// One line a pin, its comment naming a caller that fixes it.
using System.Collections.Generic;

namespace App.States
{
    internal static class BitReader
    {
        private static readonly Dictionary<string, double> Pins = new Dictionary<string, double>
        {
            { "mr(1)", 0 },   // offsets, first indexes, zero: for (i = mr(1); ...), Binary.Min of UNSIGNED
            { "mr(2)", 1 },   // steps: i += mr(2); LongCode's second group, GroupCount 7 = 6 + mr(2)
            { "mr(3)", 2 },   // KeyLevel width: ShortCode new Binary(mr(3), ...), IxdalinCodec new Binary(2, ...)
            { "mr(5)", 4 },   // checksum width: ShortCode Read(mr(18), mr(5)), IxdalinCodec Read(26, 4), (Add & 0xF0) >> 4
            { "mr(6)", 5 },   // bits of a base-32 character: ShortCode Write(mr(6) * i, mr(6), ...); LL and VE 5 bits
            { "mr(7)", 6 },   // ShortCode's code length: its GroupCount = 6
            { "mr(8)", 7 },   // EnergyMode width and LongCode's length: IxdalinCodec new Binary(7, ...), GroupCount = 7
            { "mr(11)", 10 }, // TwoPartCode's code length: its GroupCount = 10 = mr(7) + mr(5)
            { "mr(13)", 12 }, // ValueLow position: ShortCode Read(mr(13), mr(8)), IxdalinCodec Read(12, 7)
            { "mr(16)", 19 }, // ValueOne position: ShortCode Read(mr(16), mr(6)), IxdalinCodec Read(19, 5)
            { "mr(17)", 24 }, // KeyLevel position: ShortCode Read(mr(17), mr(3)), IxdalinCodec Read(24, 2)
            { "mr(18)", 26 }, // checksum position: ShortCode Read(mr(18), mr(5)), IxdalinCodec Read(26, 4)
            { "mr(19)", 240 }, // checksum's high nibble mask: ShortCode (m_Sum & mr(19)) >> mr(5), IxdalinCodec (Add & 0xF0) >> 4
            { "mr(21)", 32 }, // BitBuffer's length: new bool[mr(21)] beside BufferSize = 32 (R32-16M uses bits 30-31)
            { "sp(0)", 0.000025 }, // K = 0 step: ShortCode Step case 0, IxdalinCodec returns 0.000025
            { "sp(1)", 0.0001 },   // K = 1 step: ShortCode Step case 1, IxdalinCodec returns 0.0001
            { "sp(2)", 0.0001 },   // K = 2 step: ShortCode Step case 2, IxdalinCodec returns 0.0001
            { "sp(3)", 0.0002 },   // K = 3 step: ShortCode Step default, IxdalinCodec returns 0.0002
            { "sp(4)", 2 },   // base of Math.Pow in Binary and BitBuffer.Read: a bit's weight
            { "sp(5)", 1 },   // Binary.Max = 2^n - sp(5): the 2-bit unsigned KeyLevel takes K = 0 to 3
        };

        private static double Value(string call, int id)
        {
            double v;
            return Pins.TryGetValue(call + "(" + id + ")", out v) ? v : id;
        }

        public static int mr(int id) { return (int)Value("mr", id); }
        public static double sp(int id) { return Value("sp", id); }
    }
}

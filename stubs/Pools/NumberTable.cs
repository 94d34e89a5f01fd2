// Stand-in for the program's hidden number pools (Support2.NumberTable). The real tables are not in the
// first commit and are not rebuilt: every call returns its id itself as the number, except for the ids in
// Pins below. An id is pinned only where the id as its number stops a job; the value is the one the first
// commit shows plainly beside it, else the one every use of the id allows (see ../../README.md).
// One line a pin, its comment naming a caller that fixes it. Pins holds the integer pool's (dcn, Get,
// GetInt, GetInt32, GetNumber); the float pool (dnc, dnd, GetFloat, ...) is another table, its ids give other
// values at the same callers (2^n - 1 as Math.Pow(dnd(0), n) - dnd(1) in BitArray, where dcn(0) is 8 and dcn(1) 0),
// and its pins are FloatPins, by the same rule.
using System.Collections.Generic;

namespace Support2
{
    public static class NumberTable
    {
        private static readonly Dictionary<int, double> Pins = new Dictionary<int, double>
        {
            { 0, 8 },    // length of da_cercare, whose slots go to dcn(10) (FormTestIniettore); 8-bit chunks (RecordCodec)
            { 1, 0 },    // offsets and first indexes: Stream.Read(buffer, dcn(1), ...), CircularGauges[dcn(1)]
            { 2, 1 },    // steps and set flags: LIMITA_0_100 = GetInt(2) != 0, (FileAccess)Get(2) = Read
            { 3, 32 },   // new char[dcn(3)] for DEVMODE's 32-character device name (CResolution), ContentAlignment
            { 4, 2 },    // Convert.ToInt32(bits, dcn(4)) base 2, two hex digits per byte (RecordCodec), ImageLayout
            { 5, 16 },   // (ContentAlignment)dcn(5) in Form_Tec101's labels: MiddleLeft
            { 6, 3 },    // (FileMode)Get(6) Open, (FileShare)Get(6), (ImageLayout)GetInt(6), GraphicsUnit
            { 7, 4 },    // da_cercare slot after dcn(6) (FormTestIniettore), bitParts slot D (RecordCodec)
            { 8, 5 },    // da_cercare slot after dcn(7) (FormTestIniettore), bitParts slot E (RecordCodec)
            { 9, 6 },    // da_cercare slot after dcn(8) (FormTestIniettore), bitParts slot F (RecordCodec)
            { 10, 7 },   // last da_cercare slot, the 7th the twin reads (FormTestIniettore.Designer), bitParts slot G
            { 11, 9 },   // FormNews.maxindice: last news line, written after dcn(0) = 8; bitParts slot I (RecordCodec)
            { 18, 16 },  // Convert base 16 and 16-byte blocks (RecordCodec, BlockCipher), ContentAlignment, MessageBoxIcon
            { 66, 48 },  // chunk7 offset 48 of seven 8-bit chunks (RecordCodec), (MessageBoxIcon)dcn(66)
            { 197, 65536 },  // decimal flags word, scale 1: numericUpDown1.Increment (FormTaraturaScheda)
            { 398, 65536 },  // decimal flags word, scale 1: numericUpDown1.Maximum (FormTaraturaScheda)
            { 400, -2147483648 },  // decimal flags word, sign: numericUpDown_offset_rt.Minimum (FormTaraturaScheda)
        };

        private static readonly Dictionary<int, double> FloatPins = new Dictionary<int, double>
        {
            { 2, 0 },    // T1/T2/T3_ATTUALE = dnd(2) (Form1.MachineState) beside = 0 (Form1.cs); the rail sum's start and floor (Form1.BoardMessages)
            { 11, 15 },  // presrail /= dnd(11) (Form1.BoardMessages): "that constant must match the loop's slot count", 15 slots
        };

        private static double Value(int id) { return Pinned(Pins, id); }

        private static double Float(int id) { return Pinned(FloatPins, id); }

        private static double Pinned(Dictionary<int, double> pins, int id)
        {
            double v;
            return pins.TryGetValue(id, out v) ? v : id;
        }

        public static int dcn(int id) { return (int)Value(id); }
        public static float dnc(int id) { return (float)Float(id); }
        public static double dnd(int id) { return Float(id); }
        public static int Get(int id) { return (int)Value(id); }
        public static int GetInt(int id) { return (int)Value(id); }
        public static int GetInt32(int id) { return (int)Value(id); }
        public static int GetNumber(int id) { return (int)Value(id); }
        public static float GetFloat(int id) { return (float)Float(id); }
        public static float GetSingle(int id) { return (float)Float(id); }
        public static double GetDouble(int id) { return Float(id); }
        public static float GetReal(int id) { return (float)Float(id); }
    }
}

// Stand-in for the program's hidden number pool (Support2.NumberTable). The real table is not in the
// first commit and is not rebuilt: every call returns its id itself as the number, except for the ids in
// Pins below. An id is pinned only where the id as its number stops a job; the value is the one the first
// commit shows plainly beside it, else the one every use of the id allows (see ../../README.md).
// One line a pin, its comment naming a caller that fixes it.
using System.Collections.Generic;

namespace Support2
{
    public static class NumberTable
    {
        private static readonly Dictionary<int, double> Pins = new Dictionary<int, double>
        {
            { 0, 11 },   // da_cercare = new string[dcn(0)] is written at [dcn(10)]; datiiniettore[dcn(10)] is read at 0..9 (ResetInjectorData)
            { 1, 0 },    // offsets and first indexes: Stream.Read(buffer, dcn(1), ...), CircularGauges[dcn(1)]
            { 2, 1 },    // steps and set flags: LIMITA_0_100 = GetInt(2) != 0, (FileAccess)Get(2) = Read
            { 3, 32 },   // (ContentAlignment)dcn(3) MiddleCenter: FormYesNo, Form_Tec101, FormTaratura labels
            { 5, 64 },   // (ContentAlignment)GetInt(5) MiddleRight: Form_Tec101 label_temp1-4; RecordCodec's % dcn(5) needs non-zero
            { 6, 3 },    // (FileMode)Get(6) Open, (FileShare)Get(6), (ImageLayout)GetInt(6), GraphicsUnit
            { 18, 16 },  // (ContentAlignment)GetInt(18) in Form_Tec101 and number base Convert.ToString(x, dcn(18)) in RecordCodec
            { 197, 131072 },      // decimal flags word (scale 2): FormTaraturaScheda numericUpDown1.Increment
            { 398, 65536 },       // decimal flags word (scale 1): FormTaraturaScheda numericUpDown1, kobolt tolerance
            { 400, -2147483648 }, // decimal flags word (sign): FormTaraturaScheda numericUpDown_offset_rt.Minimum
        };

        private static double Value(int id)
        {
            double v;
            return Pins.TryGetValue(id, out v) ? v : id;
        }

        public static int dcn(int id) { return (int)Value(id); }
        public static float dnc(int id) { return (float)Value(id); }
        public static double dnd(int id) { return Value(id); }
        public static int Get(int id) { return (int)Value(id); }
        public static int GetInt(int id) { return (int)Value(id); }
        public static int GetInt32(int id) { return (int)Value(id); }
        public static int GetNumber(int id) { return (int)Value(id); }
        public static float GetFloat(int id) { return (float)Value(id); }
        public static float GetSingle(int id) { return (float)Value(id); }
        public static double GetDouble(int id) { return Value(id); }
        public static float GetReal(int id) { return (float)Value(id); }
    }
}

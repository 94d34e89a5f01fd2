// Stand-in for the program's hidden number pool (Support2.NumberTable). The real table is not in the
// first commit and is not rebuilt: as ../README.md says, every call returns its id itself as the number.
namespace Support2
{
    public static class NumberTable
    {
        public static int dcn(int id) { return id; }
        public static float dnc(int id) { return id; }
        public static double dnd(int id) { return id; }
        public static int Get(int id) { return id; }
        public static int GetInt(int id) { return id; }
        public static int GetInt32(int id) { return id; }
        public static int GetNumber(int id) { return id; }
        public static float GetFloat(int id) { return id; }
        public static float GetSingle(int id) { return id; }
        public static double GetDouble(int id) { return id; }
        public static float GetReal(int id) { return id; }
    }
}

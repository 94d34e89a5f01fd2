// Stand-in for 001_App's hidden number pool (App.States.BitReader). The real table is not in the first
// commit and is not rebuilt: as ../../README.md says, every call returns its id itself as the number.
namespace App.States
{
    internal static class BitReader
    {
        public static int mr(int id) { return id; }
        public static double sp(int id) { return id; }
    }
}

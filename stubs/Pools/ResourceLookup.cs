// Stand-in for the program's hidden string pool (Support2.ResourceLookup). The real pool is not in the
// first commit and is not rebuilt: as ../README.md says, every call returns the id as an 8-digit token, the id
// zero-padded (39947 -> "00039947"), and no other text. Where the code sets a hidden string under one id and
// checks it under another, and plainly shows that the two must meet, the second id returns the first id's
// token: one line an alias in Aliases, its comment naming both callers.
using System.Collections.Generic;

namespace Support2
{
    public static class ResourceLookup
    {
        private static readonly Dictionary<int, int> Aliases = new Dictionary<int, int>
        {
            { 43447, 43729 },   // vacuum on: the forced state OnTimerTick applies (Form1.TimerAndCoder) and ApplyVacuumState's on branch (Form1.MainButtons)
            { 43442, 43740 },   // vacuum off: the forced state OnTimerTick applies (Form1.TimerAndCoder) and ApplyVacuumState's off branch (Form1.MainButtons)
        };

        public static string GetString(int id)
        {
            int same;
            return (Aliases.TryGetValue(id, out same) ? same : id).ToString("D8");
        }
    }
}

// Stand-in for the program's hidden string pool (Support2.ResourceLookup). The real pool is not in the
// first commit and is not rebuilt: as ../README.md says, every call returns the id as an 8-digit token, the id
// zero-padded (39947 -> "00039947"), and no other text.
namespace Support2
{
    public static class ResourceLookup
    {
        public static string GetString(int id) { return id.ToString("D8"); }
    }
}

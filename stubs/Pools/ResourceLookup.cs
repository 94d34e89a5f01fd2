// Stand-in for the program's hidden string pool (Support2.ResourceLookup). The real pool is not in the
// first commit and is not rebuilt: as ../README.md says, every call returns the id's digits as its text.
namespace Support2
{
    public static class ResourceLookup
    {
        public static string GetString(int id) { return id.ToString(); }
    }
}

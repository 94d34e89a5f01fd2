// Stand-in for 001_App's hidden string pool (App.States.StringResources). The real pool is not in the
// first commit and is not rebuilt: as ../../README.md says, every call returns the id's digits as its text.
namespace App.States
{
    internal static class StringResources
    {
        public static string mo(int id) { return id.ToString(); }
    }
}

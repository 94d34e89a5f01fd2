/*
 * Declares an internal class whose only member is an empty constructor.
 */
namespace Support2
{
    class LicenseBootstrap
    {
        public LicenseBootstrap()
        {
        }
    }
}

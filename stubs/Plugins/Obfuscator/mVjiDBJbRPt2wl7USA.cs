// Stand-in for the obfuscator's runtime: its start-up hook, which here has nothing to set up.
namespace mVjiDBJbRPt2wl7USA
{
    public static class UNrqlvEiaD5r6WCLZt
    {
        public static void IxiV0wQzkrJlf()
        {
        }
    }
}

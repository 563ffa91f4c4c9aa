// Stand-in for the obfuscator's runtime: its start-up hook, which here has nothing to set up.
namespace Obfuscation
{
    public static class Guard
    {
        public static void Init()
        {
        }
    }
}

// Stand-in for the obfuscator's marker attribute that keeps a member's name as written.
namespace Obfuscators
{
    [System.AttributeUsage(System.AttributeTargets.All)]
    public sealed class ObfuscatorIgnoreAttribute : System.Attribute
    {
    }
}

// Stand-in for the obfuscator's runtime as two wrappers call it: hidden strings stay hidden (a token made from the number, "#157220"), and the method-entry hook does nothing.
namespace Security.Algorithm
{
    public static class AesDecryptor
    {
        public static string DecryptToString(int id) => "#" + id;
    }
}

public static class Logger
{
    public static void EnterAnonymousMethod() { }
}

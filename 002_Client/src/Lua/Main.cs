using System.Collections.Generic;

namespace Lua
{
    /// <summary>
    /// The wrappers a wrapper depends on (CharacterWrap names its own pieces): a name set with
    /// true is required, set with false no longer.
    /// </summary>
    public static class Main
    {
        static readonly HashSet<string> _dependencies = new HashSet<string>();

        public static void SetDependency(string[] names, bool required)
        {
            foreach (string name in names)
            {
                if (required)
                {
                    _dependencies.Add(name);
                }
                else
                {
                    _dependencies.Remove(name);
                }
            }
        }
    }
}

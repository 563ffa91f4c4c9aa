/*
 * Constructing this wrapper passes Character to Main.SetDependency.
 */
using Lua;
using System;
namespace Lua.AutoWrap
{
    public partial class CharacterWrap
    {
        public CharacterWrap()
        {
            // With no comma, Split yields a one-element array.
            Main.SetDependency("Character".Split(','), true);
        }
    }
}

/*
 * Lua-visible holder for a list of pet skill groups, created empty so callers can append to it at
 * once.
 */
using System.Collections.Generic;
using Lua;
using Metadata;

namespace Client.UI.Window
{
    [Lua.Wrappable]
    public class PetSkillGroups
    {
        public List<PetSkillGroup> group_list;
        public PetSkillGroups() { group_list = new List<PetSkillGroup>(); }
    }
}

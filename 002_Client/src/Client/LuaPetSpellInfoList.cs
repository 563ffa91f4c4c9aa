/*
 * Holds a pet's spell entries for Lua in a list wrapper that adds each entry once, returns null
 * from Get at or past Count, and exposes Count and Clear; each entry is a plain set of spell
 * fields.
 */
using System.Collections.Generic;

namespace Client
{
    [Lua.Wrappable]
    public class LuaPetSpellInfoList
    {
        private List<LuaPetSpellInfo> _luaPetSpellInfos;

        public LuaPetSpellInfoList()
        {
            // Six is a starting capacity only; more entries can be added.
            _luaPetSpellInfos = new List<LuaPetSpellInfo>(6);
        }

        public void Add(LuaPetSpellInfo luaPetInfo)
        {
            if (!_luaPetSpellInfos.Contains(luaPetInfo))
                _luaPetSpellInfos.Add(luaPetInfo);
        }

        public LuaPetSpellInfo Get(int index)
        {
            if (_luaPetSpellInfos.Count > index)
                return _luaPetSpellInfos[index];
            return null;
        }

        public int Count()
        {
            return _luaPetSpellInfos.Count;
        }

        public void Clear()
        {
            _luaPetSpellInfos.Clear();
        }
    }

    [Lua.Wrappable]
    public class LuaPetSpellInfo
    {
        public int id;
        public int quality;
        public int level;
        public int number;
        public bool isNewGet;
        public int star;
    }
}

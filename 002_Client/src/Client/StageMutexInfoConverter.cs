using System.Collections.Generic;

namespace Client
{
    [Lua.Wrappable]
    public class StageMutexInfoConverter
    {
        public int stageID;
        public List<int> removedGroups;
        public StageMutexInfoConverter()
        {
            removedGroups = new List<int>();
        }
    }
}

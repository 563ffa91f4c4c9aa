/*
 * Wraps a private list of PlayerInfo, so Lua and EnterStageConverter can add, clear, count and
 * read players without touching the list itself.
 */
using System.Collections.Generic;

namespace Client
{
    [Lua.Wrappable]
    public class PlayerInfoContainer
    {
        private List<PlayerInfo> container;

        public PlayerInfoContainer()
        {
            container = new List<PlayerInfo>();
        }

        public void Add(PlayerInfo item)
        {
            container.Add(item);
        }

        public void Clear()
        {
            container.Clear();
        }

        /// <summary>
        /// Replaces the contents with other's entries. Only the PlayerInfo references are copied,
        /// so both containers share the same player objects.
        /// </summary>
        public void CopyFrom(PlayerInfoContainer other)
        {
            container.Clear();
            container.AddRange(other.container);
        }

        public PlayerInfo CheckedItem(int index)
        {
            // Returns null instead of throwing when the index is past the end. A negative index
            // still throws from the list indexer.
            return index >= container.Count ? null : container[index];
        }

        public int Count
        {
            get { return container.Count; }
        }
    }
}

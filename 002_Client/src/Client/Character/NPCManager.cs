/*
 * Keeps NPCs in a table keyed by id and ticks them each frame. CreateNPC returns the existing NPC
 * for an id or adds a new one, DestroyNPC destroys and removes one, and Dispose destroys them all.
 * Adding under a taken id destroys and replaces the old entry.
 */
using System;
using System.Collections.Generic;

using Unique;
using Unique.Collections;

using UnityEngine;

using Lua;

using Metadata;


namespace Client.Character
{
    /// <summary>
    /// Table of characters keyed by id; lookups cast entries to NPC.
    /// </summary>
    internal class CharacterTable : ClientTable<int, Character>
    {
        public CharacterTable(int capacity) : base(capacity) { }
    }

    public class NPCManager : IDisposable, ITickable
    {
        public static NPCManager Instance { get; protected set; }

        private readonly CharacterTable _npcs;
        /// <summary>
        /// Snapshot buffer passed by ref to GetSnapshot on every tick so it can be refilled.
        /// </summary>
        private CharacterTable.Snapshot _tickingNpcs;

        public NPCManager()
        {
            _npcs = new CharacterTable(32);
        }

        public void Dispose()
        {
            _Dispose();
        }

        public bool IsNPC(int id)
        {
            // True for any character stored under the id, because only the key is checked.
            return HasNPC(id);
        }

        public bool HasNPC(int id)
        {
            return _HasNPC(id);
        }

        public NPC GetNPC(int id)
        {
            return _GetNPC(id);
        }

        public NPC CreateNPC(int id)
        {
            // If the id holds a character that is not an NPC, _GetNPC yields null, so a new NPC is
            // created and _AddNPC destroys the old entry.
            NPC npc = _GetNPC(id);
            if (npc == null)
            {
                npc = new NPC();
                _AddNPC(id, npc);
            }
            return npc;
        }

        public NPC CreateNPC(int id, int npcTemplateID)
        {
            NPC npc = CreateNPC(id);
            // Assigning the template triggers a data rebuild on the returned NPC, whether it is
            // new or existing.
            npc.TemplateData = MetadataManager.Instance.GetTemplate<NPCTemplate>(npcTemplateID);
            return npc;
        }

        public bool DestroyNPC(int id, Action<NPC> onRemoved = null)
        {
            NPC npc = _GetNPC(id);
            if (npc != null)
            {
                // The callback runs before Destroy, so it still sees a live NPC that is still in
                // the table.
                if (onRemoved != null)
                {
                    onRemoved(npc);
                }
                npc.Destroy();
                this._RemoveNPC(id);
                return true;
            }
            return false;
        }

        public void Tick(float deltaTime)
        {
            int npcCount = _npcs.Count;
            if (npcCount > 0)
            {
                // Ticking from a snapshot lets NPCs be created or destroyed during a tick without
                // changing the loop; entries destroyed earlier in the same pass are skipped.
                _npcs.GetSnapshot(ref _tickingNpcs);
                for (int i = 0; i < npcCount; ++i)
                {
                    var npc = _tickingNpcs[i];
                    if (!npc.IsDestroyed)
                        npc.Tick(deltaTime);
                }
            }
        }

        public void _AddNPC(int id, NPC npc)
        {
            // The id is written into the NPC before the duplicate check, so the table key and the
            // NPC's own ID agree.
            npc.ID = id;
            if (_npcs.ContainsKey(npc.ID))
            {
                _GetNPC(npc.ID).Destroy();
                _RemoveNPC(npc.ID);
            }

            _npcs.Add(npc.ID, npc);
        }

        public void _RemoveNPC(int id)
        {
            _npcs.Remove(id);
        }

        internal CharacterTable.ValueList GetAllNPCs()
        {
            return _npcs.Values;
        }

        private void _Dispose()
        {
            int npcCount = _npcs.Count;
            if (npcCount > 0)
            {
                CharacterTable.ValueList values = _npcs.Values;
                // Every stored character is destroyed before the table is cleared.
                values.ForEach(delegate(Character npc)
               {
                   npc.Destroy();
               });
                _npcs.Clear();
            }
        }

        // Private function begin

        private bool _HasNPC(int id)
        {
            return _npcs.ContainsKey(id);
        }

        private NPC _GetNPC(int id)
        {
            Character c = null;
            _npcs.TryGetValue(id, out c);
            return c as NPC;
        }
        // Private function end
    }
}

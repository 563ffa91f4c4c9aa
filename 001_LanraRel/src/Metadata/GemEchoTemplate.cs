/*
 * Holds a gem echo entry: a name, a gem level sum, stat lists for the player and for the pet, and
 * a role skill id. Load reads these in that order, creating stats through type code 10274 behind
 * presence flags. The API region gives access by index and key. Callers fetch a count, then loop
 * over the stats asking for "type" or "value". Out-of-range indexes and unknown keys return 0.
 */
using System.IO;
using System.Collections.Generic;

// This source file is automatically generated, please do not modify.
namespace Metadata
{
    public sealed class GemEchoTemplate : Template, ILoadable 
    {
        public sealed class Stat: IMetadata, ILoadable
        {
            public int stat_type = 0;
            public float stat_value = 0f;

            public void Load(Unique.IO.IOctetsReader reader)
            {
                stat_type = reader.ReadInt32();
                stat_value = reader.ReadSingle();
            }

            public ushort GetMetadataType() { return 10274; }
        }

        public LocaleText name;
        public int gem_level_sum = 0;
        public Stat[] player_stat_items;
        public Stat[] pet_stat_items;
        public int roleSkill = 0;

        private static Dictionary<string, int> ms_playerLook;
        private static Dictionary<string, int> ms_petLook;

        #region API
        /// <summary>
        /// Returns 0 while player_stat_items is still null before Load.
        /// </summary>
        public int GetPlayerStatCount()
        {
            return (player_stat_items == null) ? 0 : player_stat_items.Length;
        }

        /// <summary>
        /// stat_type is widened to float on return, so a type of 7 comes back as 7f. An index equal
        /// to the length, or a negative index, returns 0f, and so does any key other than "type" or
        /// "value".
        /// </summary>
        public float GetPlayerStatValue(int i, string key)
        {
            if (player_stat_items != null && player_stat_items.Length > i && i >= 0 )
            {
                switch(key)
                {
                    case "type": return player_stat_items[i].stat_type;
                    case "value": return player_stat_items[i].stat_value;
                }
            }
            return 0f;
        }

        /// <summary>
        /// Returns 0 while pet_stat_items is still null before Load.
        /// </summary>
        public int GetPetStatCount()
        {
            return (pet_stat_items == null) ? 0 : pet_stat_items.Length;
        }

        /// <summary>
        /// Follows the same index and key rules as GetPlayerStatValue, applied to pet_stat_items.
        /// </summary>
        public float GetPetStatValue(int i, string key)
        {
            if (pet_stat_items != null && pet_stat_items.Length > i && i >= 0)
            {
                switch (key)
                {
                case "type": return pet_stat_items[i].stat_type;
                case "value": return pet_stat_items[i].stat_value;
                }
            }
            return 0f;
        }

        public int GetRoleSkill()
        {
            return roleSkill;
        }
        #endregion

        public override void Load (Unique.IO.IOctetsReader reader)
        {
            name.text = reader.ReadString();
            gem_level_sum = reader.ReadInt32();
            // Each stat list is a count followed by a presence flag per slot; a false flag leaves
            // that slot null.
            player_stat_items = new Stat[reader.ReadInt32()];
            for (int player_stat_itemsIndex=0 ; player_stat_itemsIndex<player_stat_items.Length ; ++player_stat_itemsIndex)
            {
                if(reader.ReadBoolean())
                {
                    player_stat_items[player_stat_itemsIndex] = MetaFactory.Create(10274) as Stat;
                    player_stat_items[player_stat_itemsIndex].Load(reader);
                }
            }
            pet_stat_items = new Stat[reader.ReadInt32()];
            for (int pet_stat_itemsIndex=0 ; pet_stat_itemsIndex<pet_stat_items.Length ; ++pet_stat_itemsIndex)
            {
                if(reader.ReadBoolean())
                {
                    pet_stat_items[pet_stat_itemsIndex] = MetaFactory.Create(10274) as Stat;
                    pet_stat_items[pet_stat_itemsIndex].Load(reader);
                }
            }
            roleSkill = reader.ReadInt32();
            // roleSkill and then the inherited id close the record.
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() { return 10273; }
    }
}

/*
 * Reads five integers and one float in fixed order. As a Config, it carries no record id.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class LadderConfig : Config, ILoadable
    {
        public int stair_search_honor;

        public int fight_num_per_day;

        public int shield_first_time;

        public int shield_second_time;

        public int client_fight_expire_time;

        public float attack_buff;

        public LadderConfig()
        {
        }

        /// <summary>
        /// Unlike the templates, Load ends without reading a base id.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            this.stair_search_honor = reader.ReadInt32();
            this.fight_num_per_day = reader.ReadInt32();
            this.shield_first_time = reader.ReadInt32();
            this.shield_second_time = reader.ReadInt32();
            this.client_fight_expire_time = reader.ReadInt32();
            // The single float is read last.
            this.attack_buff = reader.ReadSingle();
        }

        public override ushort GetMetadataType()
        {
            return 10349;
        }
    }
}

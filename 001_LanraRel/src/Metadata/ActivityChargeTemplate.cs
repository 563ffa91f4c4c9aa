/*
 * Deserializes one activity charge entry from a sequential reader: eight integers covering an IAP
 * id, award id, time controller id, check type and role and VIP level bounds, then five strings,
 * then the entry id.
 */
using UnityEngine;
using Unique.IO;
namespace Metadata
{
    public sealed class ActivityChargeTemplate : Template
    {
        public int iapId;
        public int awardId;
        public int timeControllerId;
        public int cdCheckType;
        public int requireRoleLevelMin;
        public int requireRoleLevelMax;
        public int requireVIPLevelMin;
        public int requireVIPLevelMax;
        public string  name;
        public string  desc1;
        public string  desc2;
        public string  desc3;
        public string  imagePath;

        /// <summary>
        /// All eight integers come before the five strings and the id is read last; the reader has
        /// no field markers, so this order must match the written data exactly.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            iapId = reader.ReadInt32();
            awardId = reader.ReadInt32();
            timeControllerId = reader.ReadInt32();
            cdCheckType = reader.ReadInt32();
            requireRoleLevelMin = reader.ReadInt32();
            requireRoleLevelMax = reader.ReadInt32();
            requireVIPLevelMin = reader.ReadInt32();
            requireVIPLevelMax = reader.ReadInt32();
            name = reader.ReadString();
            desc1 = reader.ReadString();
            desc2 = reader.ReadString();
            desc3 = reader.ReadString();
            imagePath = reader.ReadString();
            id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10007;
        }
    }
}

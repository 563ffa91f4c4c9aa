/*
 * Defines development configs read from binary metadata. HostPlayerInfoConfig holds one host
 * player's starting values. DevelopmentConfig holds start ids, an array of those host player
 * configs, seven MetadataFileData blocks and two command lists. Each nested object in the stream
 * is preceded by a boolean; when it is false, the field keeps its constructor default or, for an
 * array slot, stays null. Nested objects are built through MetaFactory.Create with their type id
 * and then fill themselves from the same reader, so the read order here decides how every later
 * byte is read.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class HostPlayerInfoConfig : ILoadable, IMetadata
    {
        /// <summary>
        /// These defaults hold for configs never loaded; Load overwrites every scalar, but replaces
        /// AttributeData only when its presence flag is true.
        /// </summary>
        public HostPlayerInfoConfig()
        {
            this.RoleID = 0L;
            this.Career = 4;
            this.Gender = 1;
            this.SkinStyle = 0;
            this.MoneyGold = 9999999999L;
            this.MoneyDiamond = 9999999999L;
            this.ActionPoint = 9999999;
            this.useEquip = false;
            this.PetID = 1;
            // This fresh NPCTemplate stays in place when the stream says no template was written.
            this.AttributeData = new NPCTemplate();
        }
        public void Load(IOctetsReader reader)
        {
            this.RoleID = reader.ReadInt64();
            this.Career = reader.ReadInt32();
            this.Gender = reader.ReadInt32();
            this.SkinStyle = reader.ReadInt32();
            this.MoneyGold = reader.ReadInt64();
            this.MoneyDiamond = reader.ReadInt64();
            this.ActionPoint = reader.ReadInt32();
            this.useEquip = reader.ReadBoolean();
            this.PetID = reader.ReadInt32();
            // A false flag means no template follows, so nothing more is read for it.
            if (reader.ReadBoolean())
            {
                this.AttributeData = (NPCTemplate)MetaFactory.Create((ushort)MetaFactory.MetaType.NPCTemplate);
                // The template reads its own fields from the shared reader before Load goes on.
                this.AttributeData.Load(reader);
            }
        }
        public ushort GetMetadataType()
        {
            return (ushort)MetaFactory.MetaType.HostPlayerInfoConfig;
        }

        public long RoleID;
        public int Career;
        public int Gender;
        public int SkinStyle;
        public long MoneyGold;
        public long MoneyDiamond;
        public int ActionPoint;
        public bool useEquip;
        public int PetID;
        public NPCTemplate AttributeData;
    }

    public sealed class DevelopmentConfig : Config, ILoadable
    {
        public int startStageID;
        public int hostNPCTemplateID;
        public int hostConfigIndex;
        public int rareMonsterNPCTemplateID;
        public DevelopmentConfig()
        {
            this.startStageID = 0;
            // Both template ids default to -1, while startStageID and hostConfigIndex default to
            // 0.
            this.hostNPCTemplateID = -1;
            this.hostConfigIndex = 0;
            this.rareMonsterNPCTemplateID = -1;
            // One slot, whose element stays null until Load fills it.
            this.hostPlayerInfos = new HostPlayerInfoConfig[1];
            this.npcFiles = new MetadataFileData();
            this.palletUnitFiles = new MetadataFileData();
            this.gadgetFiles = new MetadataFileData();
            this.monsterBirthPointFiles = new MetadataFileData();
            this.aiFiles = new MetadataFileData();
            this.stageFiles = new MetadataFileData();
            this.achievementFiles = new MetadataFileData();
            this.shortcutCommands = new string[0];
            this.gmCommands = new string[0];
        }
        public override void Load(IOctetsReader reader)
        {
            this.startStageID = reader.ReadInt32();
            this.hostNPCTemplateID = reader.ReadInt32();
            this.hostConfigIndex = reader.ReadInt32();
            this.rareMonsterNPCTemplateID = reader.ReadInt32();
            // An int32 count, then for each slot a flag and, if it is true, a full
            // HostPlayerInfoConfig. With a count of 2 and flags true then false, the array holds
            // one config and one null.
            this.hostPlayerInfos = new HostPlayerInfoConfig[reader.ReadInt32()];
            for (int i = 0; i < this.hostPlayerInfos.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.hostPlayerInfos[i] = (HostPlayerInfoConfig)Metadata.MetaFactory.Create((ushort)MetaFactory.MetaType.HostPlayerInfoConfig);
                    this.hostPlayerInfos[i].Load(reader);
                }
            }
            // The seven file blocks follow in this order: npc, pallet unit, gadget, monster birth
            // point, ai, stage, achievement. A false flag keeps the empty MetadataFileData from
            // the constructor.
            if (reader.ReadBoolean())
            {
                this.npcFiles = (MetadataFileData)Metadata.MetaFactory.Create((ushort)MetaFactory.MetaType.MetadataFileData);
                this.npcFiles.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                this.palletUnitFiles = (MetadataFileData)Metadata.MetaFactory.Create((ushort)MetaFactory.MetaType.MetadataFileData);
                this.palletUnitFiles.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                this.gadgetFiles = (MetadataFileData)Metadata.MetaFactory.Create((ushort)MetaFactory.MetaType.MetadataFileData);
                this.gadgetFiles.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                this.monsterBirthPointFiles = (MetadataFileData)Metadata.MetaFactory.Create((ushort)MetaFactory.MetaType.MetadataFileData);
                this.monsterBirthPointFiles.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                this.aiFiles = (MetadataFileData)Metadata.MetaFactory.Create((ushort)MetaFactory.MetaType.MetadataFileData);
                this.aiFiles.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                this.stageFiles = (MetadataFileData)Metadata.MetaFactory.Create((ushort)MetaFactory.MetaType.MetadataFileData);
                this.stageFiles.Load(reader);
            }
            if (reader.ReadBoolean())
            {
                this.achievementFiles = (MetadataFileData)Metadata.MetaFactory.Create((ushort)MetaFactory.MetaType.MetadataFileData);
                this.achievementFiles.Load(reader);
            }
            // The two command lists close the record, each as an int32 count followed by that many
            // strings.
            this.shortcutCommands = new string[reader.ReadInt32()];
            for (int j = 0; j < this.shortcutCommands.Length; j++)
            {
                this.shortcutCommands[j] = reader.ReadString();
            }
            this.gmCommands = new string[reader.ReadInt32()];
            for (int k = 0; k < this.gmCommands.Length; k++)
            {
                this.gmCommands[k] = reader.ReadString();
            }
        }
        public override ushort GetMetadataType()
        {
            return (ushort)MetaFactory.MetaType.DevelopmentConfig;
        }

        public HostPlayerInfoConfig[] hostPlayerInfos;

        public Metadata.MetadataFileData npcFiles;

        public Metadata.MetadataFileData palletUnitFiles;

        public Metadata.MetadataFileData gadgetFiles;

        public Metadata.MetadataFileData monsterBirthPointFiles;

        public Metadata.MetadataFileData aiFiles;

        public Metadata.MetadataFileData stageFiles;

        public Metadata.MetadataFileData achievementFiles;

        public string[] shortcutCommands;

        public string[] gmCommands;
    }
}

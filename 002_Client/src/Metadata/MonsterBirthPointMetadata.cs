/*
 * Describes a monster birth point stage unit that holds only a template id on top of the shared
 * stage-unit fields. Its ToObjectType reports an NPC birth point. That is the object type the
 * monster-count condition descriptors look for before comparing their npcTemplate with TemplateID.
 * Load reads the template id before the shared fields.
 */
using Unique.IO;
using static Unique.MathUtility;
using UnityEngine;

namespace Metadata
{
    public sealed class MonsterBirthPointMetadata : StageUnitMetadata, ILoadable
    {
        public int monsterBirthPointTemplateID;

        public MonsterBirthPointMetadata()
            : base()
        {
        }

        public override StageUnitMetadata Clone()
        {
            // The cast only gives a non-null copy when base.Clone returns a
            // MonsterBirthPointMetadata, which CreateInstance below creates.
            MonsterBirthPointMetadata copy = base.Clone() as MonsterBirthPointMetadata;

            copy.monsterBirthPointTemplateID = monsterBirthPointTemplateID;

            return copy;
        }

        #region implement of StageUnit

        protected override StageUnitMetadata CreateInstance()
        {
            return new MonsterBirthPointMetadata();
        }

        public override IDisplayInfoTemplate GetTemplate()
        {
            return MetadataManager.Instance.GetTemplate<MonsterBirthPointTemplate>(monsterBirthPointTemplateID);
        }

        public override int ToObjectType()
        {
            return Unique.StageUnits.ObjectType.ObjectType_NpcBirthPoint;
        }

        public override int TemplateID
        {
            get
            {
                return monsterBirthPointTemplateID;
            }
        }

        #endregion

        #region iloadable implementation

        public override void Load(IOctetsReader reader)
        {
            monsterBirthPointTemplateID = reader.ReadInt32();

            // For StageUnit
            id = reader.ReadInt32();
            group = reader.ReadInt32();
            type = (StageUnitMetadataType)reader.ReadUInt16();
            position = reader.ReadVector3();
            orientation = reader.ReadVector3();
        }

        public override ushort GetMetadataType()
        {
            return 10409;
        }
        #endregion
    }
}

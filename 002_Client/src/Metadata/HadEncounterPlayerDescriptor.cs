/*
 * Defines condition descriptors that are read from stage data. Each Load reads its own fields
 * first and then the three shared fields id, expectResult and completeWhenError, always in that
 * order. HasRef tells whether the condition refers to a given stage object. Most of these
 * descriptors return false outright. The monster-count descriptors match NPC birth points by
 * template id, and the descriptors that hold an ObjectData pass the check to the base _HasRef.
 */
using Unique.IO;
using static Unique.MathUtility;

namespace Metadata
{
    // 觐见主角
    public sealed class HadEncounterPlayerDescriptor : ConditionDescriptor, ILoadable
    {
        public HadEncounterPlayerDescriptor()
        { }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        /// <summary>
        /// Reads only the shared fields, because this condition has no data of its own.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10323;
        }
    }

    // 是否存在某种类型的单位测试
    public sealed class HasStageUnitByTypeDescriptor : ConditionDescriptor, ILoadable
    {
        public int objectType;

        public HasStageUnitByTypeDescriptor()
        {
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(IOctetsReader reader)
        {
            // objectType comes first in the stream, before the shared fields.
            objectType = reader.ReadInt32();
            id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10324;
        }
    }

    public sealed class RemainFishTimesDescriptor : ConditionDescriptor, ILoadable
    {
        public int op;
        public int value;

        public RemainFishTimesDescriptor()
        {
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(IOctetsReader reader)
        {
            // op and value are read as plain ints before the shared fields.
            op = reader.ReadInt32();
            value = reader.ReadInt32();
            id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10593;
        }
    }

    // 击杀某个指定的怪物总数
    public sealed class OnDeadMonsterCountDescriptor : ConditionDescriptor, ILoadable
    {
        public int npcTemplate;
        public int count;

        public OnDeadMonsterCountDescriptor()
        { }

        /// <summary>
        /// Resolves meta to a stage unit. It reports a reference only when that unit is an NPC
        /// birth point whose template id equals npcTemplate, and a meta that does not resolve gives
        /// false. In this document, MonsterBirthPointMetadata is the type whose ToObjectType gives
        /// that object type.
        /// </summary>
        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            StageUnitMetadata monster = stageTemplate.GetStageUnitMetadata(meta);

            if (monster != null)
            {
                ObjectData od = monster.ToObjectData();
                if (od.objectType == Unique.StageUnits.ObjectType.ObjectType_NpcBirthPoint && monster.TemplateID == npcTemplate)
                {
                    return true;
                }
            }

            return false;
        }

        public override void Load(IOctetsReader reader)
        {
            npcTemplate = reader.ReadInt32();
            count = reader.ReadInt32();
            id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10446;
        }
    }

    public sealed class OnAreaMonsterCountDescriptor : ConditionDescriptor, ILoadable 
    {
        public ObjectData areaObject;
        public int npcTemplate;
        public int count;
        public Area_In_Or_Out in_or_out;

        /// <summary>
        /// areaObject starts as an empty ObjectData, so HasRef has an object to pass even when Load
        /// finds none in the stream.
        /// </summary>
        public OnAreaMonsterCountDescriptor()
        {
            areaObject = new ObjectData();
        }

        /// <summary>
        /// Runs the same NPC birth point test as the dead-monster count. If that test fails, the
        /// area object is checked through _HasRef, so either a matching birth point or the area
        /// itself counts as a reference.
        /// </summary>
        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            StageUnitMetadata monster = stageTemplate.GetStageUnitMetadata(meta);

            if (monster != null)
            {
                ObjectData od = monster.ToObjectData();
                if (od.objectType == Unique.StageUnits.ObjectType.ObjectType_NpcBirthPoint && monster.TemplateID == npcTemplate)
                {
                    return true;
                }
            }

            return _HasRef(meta, stageTemplate, areaObject);
        }

        public override void Load(IOctetsReader reader)
        {
            // A presence flag comes first, then an ObjectData built with the same factory id that
            // the other ObjectData fields in these files use. When the flag is false, areaObject
            // keeps its current object.
            if (reader.ReadBoolean())
            {
                areaObject = MetaFactory.Create(10436) as ObjectData;
                areaObject.Load(reader);
            }

            npcTemplate = reader.ReadInt32();
            count = reader.ReadInt32();
            // in_or_out is stored as a 16-bit value and cast straight to the enum.
            in_or_out = (Area_In_Or_Out)(reader.ReadUInt16());
            id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10441;
        }
    }

    public sealed class OnSpawnedGroupDescriptor : ConditionDescriptor, ILoadable
    {
        public System.Collections.Generic.List<int> spawnedGroups; 

        public OnSpawnedGroupDescriptor()
        {
            spawnedGroups = new System.Collections.Generic.List<int>();
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(IOctetsReader reader)
        {
            // The group list is cleared and refilled with count ints, with no presence flag per
            // entry.
            int spawnedGroupsCount = reader.ReadInt32();

            if (spawnedGroups == null)
            {
                spawnedGroups = new System.Collections.Generic.List<int>(spawnedGroupsCount);
            }
            else
            {
                spawnedGroups.Clear();
            }

            for (int i = 0; i < spawnedGroupsCount; i++)
            {
                spawnedGroups.Add(default(int));
                spawnedGroups[i] = reader.ReadInt32();
            }

            id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }


        public override ushort GetMetadataType()
        {
            return 10460;
        }
    }

    public sealed class OnAutoDrinkPotionDescriptor : ConditionDescriptor, ILoadable
    {
        public OnAutoDrinkPotionDescriptor()
        { }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(IOctetsReader reader)
        {
            id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10442;
        }
    }

    public sealed class OnDollPoseDescriptor : ConditionDescriptor, ILoadable
    {
        /// <summary>
        /// The constructor does not set player, so on a fresh instance it stays null when Load
        /// reads a false presence flag.
        /// </summary>
        public ObjectData player;
        public int pose;

        public OnDollPoseDescriptor()
        {
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            // Passes player, which may be null, to _HasRef.
            return _HasRef(meta, stageTemplate, player);
        }

        public override void Load(IOctetsReader reader)
        {
            if (reader.ReadBoolean())
            {
                player = MetaFactory.Create(10436) as ObjectData;
                player.Load(reader);
            }
            pose = reader.ReadInt32();
            id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10448;
        }
    }
}

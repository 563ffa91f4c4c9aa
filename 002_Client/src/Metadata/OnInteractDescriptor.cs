/*
 * Defines more condition descriptors. One holds an interaction target, one an auto-fight command
 * type, one an update interval, one has no data of its own, and one holds a target plus a skill
 * id. Each Load reads its own fields and then the shared id, expectResult and completeWhenError.
 * Only the descriptors holding an ObjectData report references, through _HasRef; the others always
 * return false.
 */
using Unique.IO;
using static Unique.MathUtility;

namespace Metadata
{
    // 与指定对象交互时通过
    public sealed class OnInteractDescriptor : ConditionDescriptor, ILoadable
    {
        public ObjectData interactTarget;
            
        public OnInteractDescriptor()
        {
            // Created up front, so HasRef has an object to pass to _HasRef even if Load finds no
            // target.
            interactTarget = new ObjectData();
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return _HasRef(meta, stageTemplate, interactTarget);
        }

        public override void Load(IOctetsReader reader)
        {
            // A presence flag comes first, then the ObjectData. When the flag is false, the
            // existing target object is kept rather than cleared.
            if (reader.ReadBoolean())
            {
                interactTarget = MetaFactory.Create(10436) as ObjectData;
                interactTarget.Load(reader);
            }
            id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10450;
        }
    }

    // 自动战斗命令符合条件通过
    public sealed class ConditionOnHostPlayerCommandDescriptor : ConditionDescriptor, ILoadable 
    {
        public AutoFightCommandType commandType;

        public ConditionOnHostPlayerCommandDescriptor()
        {
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(IOctetsReader reader)
        {
            // The command type is stored as a 16-bit value and cast directly to
            // AutoFightCommandType.
            commandType = (AutoFightCommandType)(reader.ReadUInt16());
			id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10147;
        }
    }

    // 自动战斗命令改变
    public sealed class ConditionOnHostPlayerCommandChangedDescriptor : ConditionDescriptor, ILoadable
    {
        public float updateInterval;

        public ConditionOnHostPlayerCommandChangedDescriptor()
        {
            // Defaults to 1.0 until Load reads the stored value.
            updateInterval = 1.0f;
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(IOctetsReader reader)
        {
            updateInterval = reader.ReadSingle();
			id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10146;
        }
    }

    // 队长或者非队长正在释放技能
    public sealed class OnMasterThatSkillCastingDescriptor : ConditionDescriptor , ILoadable
    {
        public OnMasterThatSkillCastingDescriptor()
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
            return 10451;
        }
    }

    // 目标对象释放技能
    public sealed class OnTargetCastSpecifiedSkillDescriptor : ConditionDescriptor, ILoadable
    {
        public ObjectData target;
        public int specifiedSkill;

        public OnTargetCastSpecifiedSkillDescriptor()
        {
            target = new ObjectData();
            // target starts as an empty ObjectData and the skill id as -1 until Load overwrites
            // them.
            specifiedSkill = -1;
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return _HasRef(meta, stageTemplate, target);
        }

        public override void Load(IOctetsReader reader)
        {
            if (reader.ReadBoolean())
            {
                target = MetaFactory.Create(10436) as ObjectData;
                target.Load(reader);
            }
			
            // The skill id is read after the optional target and before the shared fields.
            specifiedSkill = reader.ReadInt32();
			id = reader.ReadInt32();
            expectResult = reader.ReadBoolean();
            completeWhenError = reader.ReadBoolean();
        }

        public override ushort GetMetadataType()
        {
            return 10462;
        }
    }
}

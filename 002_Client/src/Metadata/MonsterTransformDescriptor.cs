/*
 * Action descriptor that names an NPC template to transform into, plus four flags on what carries
 * over. Load reads the id and the flags in field order, then the layer. HasRef checks whether a
 * given stage unit can produce that template.
 */
namespace Metadata
{
    public sealed class MonsterTransformDescriptor : ActionDescriptor, ILoadable
    {
        public int npcTemplateID;
        public bool keepHpAttackArmor;
        public bool keepHpPercent;
        public bool participateSkillProcessing;
        public bool keepWeapon;

        public MonsterTransformDescriptor()
        {
            // keepHpPercent and participateSkillProcessing start true and the other two flags
            // start false; Load overwrites all four.
            this.keepHpPercent = true;
            this.participateSkillProcessing = true;
        }

        public override int descType { get { return 80; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            // For a monster birth point, returns true if any non-null entry in its template's
            // monster list uses npcTemplateID. For example, a list holding templates 12 and 40
            // matches an npcTemplateID of 40. With no template or no match, the check falls
            // through to the line below.
            StageUnitMetadata data = stageTemplate.GetStageUnitMetadata(meta);
            if (data is MonsterBirthPointMetadata)
            {
                Metadata.MonsterBirthPointTemplate birthPointTemplate =
                    Metadata.MetadataManager.Instance.GetTemplate<Metadata.MonsterBirthPointTemplate>(data.TemplateID);
                if (birthPointTemplate != null)
                {
                    for (int i = 0; i < birthPointTemplate.monsterList.Count; ++i)
                    {
                        if (birthPointTemplate.monsterList[i] != null && birthPointTemplate.monsterList[i].npcTemplateID == this.npcTemplateID)
                        {
                            return true;
                        }
                    }
                }
            }

            // A birth point with no match also reaches this line and gets false, since it is not a
            // NormalMonsterMetadata; null data fails both type checks.
            return data is NormalMonsterMetadata &&
                   data.TemplateID == this.npcTemplateID;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.npcTemplateID = reader.ReadInt32();
            this.keepHpAttackArmor = reader.ReadBoolean();
            this.keepHpPercent = reader.ReadBoolean();
            this.participateSkillProcessing = reader.ReadBoolean();
            this.keepWeapon = reader.ReadBoolean();

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10412; }

    }

}

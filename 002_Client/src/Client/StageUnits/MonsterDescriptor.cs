/*
 * Describes a monster stage unit by adding an NPC template ID to the shared battle descriptor
 * data. It copies that ID along with the base fields when another descriptor is copied into it.
 */
namespace Client.StageUnits
{
    using GameEvent;
    using Unique;
    using Unique.StageUnits;

    public class MonsterDescriptor : BattleStageUnitDescriptor
    {
        public int                                  npcTemplateID;

        public MonsterDescriptor ()
        {
        }

        public override int type
        {
            get { return StageUnitType.Monster; }
        }

        /// <summary>
        /// Hands the base class a fresh empty instance of the same concrete type.
        /// </summary>
        protected override StageUnitDescriptor _Create ()
        {
            return new MonsterDescriptor ();
        }

        /// <summary>
        /// The source must be a MonsterDescriptor: the `as` cast gives null for any other type, so
        /// reading npcTemplateID would throw.
        /// </summary>
        public override void CopyFrom (StageUnitDescriptor desc)
        {
            base.CopyFrom (desc);
            MonsterDescriptor sourceDesc = desc as MonsterDescriptor;
            npcTemplateID = sourceDesc.npcTemplateID;
        }
    }
}

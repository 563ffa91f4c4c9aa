/*
 * Holds the setup that an encounter unit reads: where the unit stands and faces, the AI and puppet
 * flag given to the duplicated player, the interaction data, the birth animation name and the talk
 * bubble shown on revive. EncounterUnit reads these fields in _InitialseImpl and EncounterRevive.
 */
using Metadata;
using Unique;
using Unique.StageUnits;
using UnityEngine;

namespace Client.StageUnits
{
    public class EncounterDescriptor : StageUnitDescriptor
    {
        public Vector3 position;
        public Vector3 eulerAngle;
        public int ai_id;                           //AI
        public bool duppet;                         //是否傀儡
        public InteractMetadata interactMetadata;   //交互元数据
        public string bornAnimName;                 //出生动作名
        public TalkBubbleMetadata reviveTalkBubble; //复活对话

        public EncounterDescriptor()
        {
        }

        public override int type
        {
            get { return StageUnitSubType.EncounterUnit; }
        }

        protected override StageUnitDescriptor _Create()
        {
            return new EncounterDescriptor();
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
        }
    }
}

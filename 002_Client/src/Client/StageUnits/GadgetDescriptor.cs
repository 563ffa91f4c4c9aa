/*
 * Describes a Gadget to be created: the index of the state it starts in, the GadgetTemplate to
 * load, and the interaction radius. CopyFrom copies these three fields after the base fields and
 * expects the source to be a GadgetDescriptor, because the cast result is used unchecked.
 */
using Client.Character;
using UnityEngine;
using Unique;
using Unique.StageUnits;

namespace Client.StageUnits
{
    public class GadgetDescriptor : StageUnitDescriptor
    {
        public GadgetDescriptor()
        {
        }

        public override int type
        {
            get { return StageUnitSubType.Gadget; }
        }

        protected override StageUnitDescriptor _Create()
        {
            return new GadgetDescriptor();
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
            GadgetDescriptor gadgetDesc = desc as GadgetDescriptor;
            startStateIndex = gadgetDesc.startStateIndex;
            gadgetTemplateID = gadgetDesc.gadgetTemplateID;
            // A radius of 0 leaves the gadget non-interactive, since Gadget.IsInteractive tests it
            // against zero.
            interactRadius = gadgetDesc.interactRadius;
        }

        /// <summary>
        /// 创建时，Gadget开始时的状态编号
        /// </summary>
        public int startStateIndex;

        /// <summary>
        /// 创建Gadget所需要的元数据
        /// </summary>
        public int gadgetTemplateID;

        /// <summary>
        /// 交互半径
        /// </summary>
        public float interactRadius;
    }
}

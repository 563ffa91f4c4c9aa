/*
 * Action descriptor that sets a guide path, picked by guidePathIndex, to useable or not. Load
 * reads the index and the flag before the inherited layer; descType reports 19, and HasRef returns
 * false because no stage object is named.
 */
using UnityEngine;
using Unique;
namespace Metadata
{
    public sealed class SetGuidePathUseableDescriptor : ActionDescriptor, ILoadable
    {
        public int guidePathIndex;

        public bool useable;

        public SetGuidePathUseableDescriptor()
        {
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            guidePathIndex = reader.ReadInt32();
            useable = reader.ReadBoolean();
            layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10626;
        }

        public override int descType
        {
            get
            {
                return 19;
            }
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }
    }
}

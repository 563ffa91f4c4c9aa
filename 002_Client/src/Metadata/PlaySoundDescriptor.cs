/*
 * Action descriptor carrying the name of an audio clip to play. Load reads the string first and
 * then the inherited layer; descType reports 16, and HasRef returns false because no stage object
 * is named.
 */
using UnityEngine;
using Unique;
namespace Metadata
{
    public sealed class PlaySoundDescriptor : ActionDescriptor, ILoadable
    {
        public string audioName;


        public PlaySoundDescriptor()
        {
        }


        public override void Load(Unique.IO.IOctetsReader reader)
        {
            audioName = reader.ReadString();
            layer = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10555;
        }

        public override int descType
        {
            get
            {
                return 16;
            }
        }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }
    }
}

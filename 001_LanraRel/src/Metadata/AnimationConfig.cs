/*
 * Holds a single string config value, external_editor_trunk, which stays empty until Load reads it
 * from the stream.
 */
using UnityEngine;
using Unique.IO;

namespace Metadata
{
    public sealed class AnimationConfig : Config
    {
        public string external_editor_trunk = string.Empty;

        public override void Load(IOctetsReader reader)
        {
            external_editor_trunk = reader.ReadString();
        }

        public override ushort GetMetadataType()
        {
            return 10026;
        }
    }
}

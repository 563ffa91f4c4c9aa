/*
 * Stage audio settings: an audio scene name, a BGM name and a BossAudioType. Load reads the two
 * strings and then the boss type as a 16-bit value cast to the enum.
 */
using UnityEngine;
using Unique;
using Unique.Collections;
namespace Metadata
{
    public sealed class StageAudioMetadata : ILoadable, IMetadata
    {
        public string AudioSceneName;

        public string BGM;

        public BossAudioType bossAudioType;


        public StageAudioMetadata()
        {
        }


        public void Load(Unique.IO.IOctetsReader reader)
        {
            AudioSceneName = reader.ReadString();
            BGM = reader.ReadString();
            bossAudioType = (BossAudioType)reader.ReadUInt16();
        }

        public ushort GetMetadataType()
        {
            return 10677;
        }
    }
}

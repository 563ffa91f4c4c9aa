/*
 * Holds the story dialog settings: charsPerSecond, upWardPerSecond, a pause time, a player tag
 * string and a resume time. Load reads them in exactly that order.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class StoryDialogConfig : Config, ILoadable
    {
        public StoryDialogConfig()
        {
            
        }

        public int charsPerSecond;
        public int upWardPerSecond;
        public float pauseTime;
        public string playerTag;
        public float resumeTime;

        public override void Load(IOctetsReader reader)
        {
            this.charsPerSecond = reader.ReadInt32();
            this.upWardPerSecond = reader.ReadInt32();
            this.pauseTime = reader.ReadSingle();
            this.playerTag = reader.ReadString();
			this.resumeTime = reader.ReadSingle();
        }

        public override ushort GetMetadataType()
        {
            return 10691;
        }

    }

}

/*
 * Stores only the inherited id in the stream. GetDisplayInfo returns a fixed label rather than
 * anything that was loaded.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class RareMonsterPointTemplate : Template, ILoadable,  IDisplayInfoTemplate
    {
        public string GetDisplayInfo()
        {
            return "稀有怪配置";
        }

        public override void Load(IOctetsReader reader)
        {
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10585;
        }
    }
}

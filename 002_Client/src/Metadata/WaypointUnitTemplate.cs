/*
 * Loads only the inherited text and id, in that order, and reports its own type code.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class WaypointUnitTemplate : DisplayInfoTemplate, ILoadable
    {
        public override void Load(IOctetsReader reader)
        {
            this.text = reader.ReadString();
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10775;
        }
    }
}

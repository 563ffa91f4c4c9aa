/*
 * Reads one expected event as group and type integers plus an optional value. A type code stored
 * just before the value chooses which concrete EditableEventValueBase subclass is built.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class ExpectEventType : ILoadable, IMetadata
    {
        public int eventGroup;
        public int eventType;
        public EditableEventValueBase value;

        public ExpectEventType()
        {
        }

        public void Load(IOctetsReader reader)
        {
            this.eventGroup = reader.ReadInt32();
            this.eventType = reader.ReadInt32();
            // When the flag is false, no type code follows and value keeps its previous content.
            if (reader.ReadBoolean())
            {
                this.value = (EditableEventValueBase)MetaFactory.Create(reader.ReadUInt16());
                this.value.Load(reader);
            }
        }

        public ushort GetMetadataType()
        {
            return 10235;
        }
    }
}

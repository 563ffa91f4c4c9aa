/*
 * Loads which events to wait for: an optional source object, then a count-prefixed list of
 * optional ExpectEventType entries.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class EventData : ILoadable, IMetadata
    {
        public ObjectData eventSource;
        public ExpectEventType[] eventTypes;

        public EventData()
        {
        }

        public void Load(IOctetsReader reader)
        {
            // When the flag is false, eventSource keeps the value it already had, which is null on
            // a new instance.
            if (reader.ReadBoolean())
            {
                this.eventSource = (ObjectData)MetaFactory.Create(10436);
                this.eventSource.Load(reader);
            }
            this.eventTypes = new ExpectEventType[reader.ReadInt32()];
            for (int i = 0; i < this.eventTypes.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    // 10235 is the code returned by ExpectEventType.GetMetadataType, so the
                    // factory builds that type. An absent entry leaves its slot null.
                    this.eventTypes[i] = (ExpectEventType)MetaFactory.Create(10235);
                    this.eventTypes[i].Load(reader);
                }
            }
        }

        public ushort GetMetadataType()
        {
            return 10231;
        }
    }
}

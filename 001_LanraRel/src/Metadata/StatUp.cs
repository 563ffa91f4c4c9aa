/*
 * Holds one stat entry: an integer stat_type and a value stored as AttributeValueFloat. The value
 * is exposed as a float through explicit conversions, and the type code is 10689.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    [Lua.Wrappable]
    public sealed class StatUp : IMetadata, ILoadable
    {
        public int stat_type;
        AttributeValueFloat _stat_value;

        [Lua.Export]
        public float stat_value
        {
            get
            {
                return (float)_stat_value;
            }
            set
            {
                _stat_value = (AttributeValueFloat)value;
            }
        }

        public void Load(Unique.IO.IOctetsReader reader)
        {
            stat_type = reader.ReadInt32();
            // Assigning through the property runs the float-to-AttributeValueFloat conversion.
            stat_value = (reader.ReadSingle());
        }

        public ushort GetMetadataType()
        {
            return 10689;
        }
    }
}

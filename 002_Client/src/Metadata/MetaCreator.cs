using System;

namespace Metadata
{
    /// <summary>
    /// One entry of the factory's lookup table: a record type's number and a maker of a blank record.
    /// </summary>
    internal sealed class MetaCreator
    {
        private readonly UInt16 _metadataType;
        private readonly Func<IMetadata> _create;

        public MetaCreator(UInt16 metadataType, Func<IMetadata> create)
        {
            _metadataType = metadataType;
            _create = create;
        }
    }
}

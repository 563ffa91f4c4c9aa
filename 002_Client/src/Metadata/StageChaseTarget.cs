/*
 * Holds one monster id, read as a single Int32. ClientStageTemplate loads an array of these.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class StageChaseTarget : ILoadable, IMetadata
    {
        public int monsterID;

        public ushort GetMetadataType()
        {
            return 10678;
        }

        public void Load(IOctetsReader reader)
        {
            this.monsterID = reader.ReadInt32();
        }
    }
}

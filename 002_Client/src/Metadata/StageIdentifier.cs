/*
 * Identifies a stage by id and difficulty, read as two Int32 values. ClientStageTemplate uses
 * these for its pre-stage list.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class StageIdentifier : ILoadable, IMetadata
    {
        public int stageID;
        public int difficulty;

        public ushort GetMetadataType()
        {
            return 10679;
        }

        public void Load(IOctetsReader reader)
        {
            this.stageID = reader.ReadInt32();
            this.difficulty = reader.ReadInt32();
        }
    }
}

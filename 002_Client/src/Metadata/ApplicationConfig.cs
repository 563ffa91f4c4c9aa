/*
 * Holds application settings read from binary metadata, reports its type id to MetaFactory, and
 * prints all four values in ToString.
 */
using Unique.IO;
using Lua;

namespace Metadata
{
    [Export(ExportFlags.Preload)]
    public sealed class ApplicationConfig : Config, ILoadable
    {
        public bool runInBackground;
        public int targetFrameRate;
        public long maximumAvailableDiskSpace;
        public int concurrentLoadCount;

        public override void Load(IOctetsReader reader)
        {
            // The order is fixed as bool, int32, int64, int32; reading in any other order would
            // misalign every later field.
            runInBackground = reader.ReadBoolean();
            targetFrameRate = reader.ReadInt32();
            maximumAvailableDiskSpace = reader.ReadInt64();
            concurrentLoadCount = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return (ushort)MetaFactory.MetaType.ApplicationConfig;
        }
        public override string ToString()
        {
            return string.Format("[ApplicationConfig:runInBackground={0}, targetFrameRate={1}, maximumAvailableDiskSpace={2}, concurrentLoadCount={3}]", runInBackground, targetFrameRate, maximumAvailableDiskSpace, concurrentLoadCount);
        }
    }
}

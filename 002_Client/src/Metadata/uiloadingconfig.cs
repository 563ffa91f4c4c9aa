/*
 * Reads the loading screen configuration from a binary reader: a list of normal loading images,
 * then a list of arena image URIs. Each list is stored as an int32 count, followed per slot by a
 * boolean presence flag and, only when that flag is true, the element's own data. Fields must be
 * read in exactly the order they were written, because the stream has no markers between them.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class UILoadingConfig : Config, ILoadable
    {
        public UILoadingConfig()
        {
            // Empty arrays keep both lists non-null before Load runs.
            normalLoadingImage = new LoadingImage[0];
            arenaLoadingImage = new URI[0];
        }

        public override void Load(IOctetsReader reader)
        {
            // Example: count 3 with flags true, false, true gives an array whose middle slot stays
            // null. A negative count makes the array allocation throw.
            int normalLoadingImage_length = reader.ReadInt32();
            normalLoadingImage = new LoadingImage[normalLoadingImage_length];
            for(int i = 0; i < normalLoadingImage_length; i++)
            {
                bool normalLoadingImage_nonnull = reader.ReadBoolean();
                if(normalLoadingImage_nonnull)
                {
                    // 10752 is the value LoadingImage.GetMetadataType returns, so the factory
                    // builds that type here.
                    normalLoadingImage[i] = (LoadingImage)Metadata.MetaFactory.Create(10752);
                    normalLoadingImage[i].Load(reader);
                }
            }
            int arenaLoadingImage_length = reader.ReadInt32();
            arenaLoadingImage = new Metadata.URI[arenaLoadingImage_length];
            for(int i = 0; i < arenaLoadingImage_length; i++)
            {
                bool arenaLoadingImage_nonnull = reader.ReadBoolean();
                if(arenaLoadingImage_nonnull)
                {
                    arenaLoadingImage[i] = (URI)Metadata.MetaFactory.Create(10767);
                    arenaLoadingImage[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return 10751;
        }

        public sealed class LoadingImage : ILoadable, IMetadata
        {
            public LoadingImage()
            {
            }

            public void Load(IOctetsReader reader)
            {
                // Five int32 values, one string, then an optional URI behind its own presence
                // flag.
                conditionId = reader.ReadInt32();
                param1 = reader.ReadInt32();
                param2 = reader.ReadInt32();
                param3 = reader.ReadInt32();
                ratio = reader.ReadInt32();
                tags = reader.ReadString();
                bool imageURI_nonnull = reader.ReadBoolean();
                if(imageURI_nonnull)
                {
                    imageURI = (URI)Metadata.MetaFactory.Create(10767);
                    imageURI.Load(reader);
                }
            }

            public ushort GetMetadataType()
            {
                return 10752;
            }

            public int conditionId;
            public int param1;
            public int param2;
            public int param3;
            public int ratio;
            public string tags;
            public URI imageURI;
        }

        public LoadingImage[] normalLoadingImage;
        public URI[] arenaLoadingImage;
    }
}

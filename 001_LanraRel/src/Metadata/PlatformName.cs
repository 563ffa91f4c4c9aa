/*
 * Pairs platform id strings with localized display names, read from a binary stream as a
 * count-prefixed array of optional entries. The type itself exposes only the array, with no lookup
 * method.
 */
using Unique.IO;
using System;

namespace Metadata
{
    [Serializable]
    public sealed class PlatformNameConfig : Config
    {
        public PlatformName[] platformNames;

        public override void Load(IOctetsReader reader)
        {
            // Slots with a false presence flag stay null.
            platformNames = new PlatformNameConfig.PlatformName[reader.ReadInt32()];
            for (int j = 0; j < platformNames.Length; j++)
            {
                if (reader.ReadBoolean())
                {
                    platformNames[j] = (PlatformName)MetaFactory.Create((ushort)MetadataType.PlatformNameConfigDef_platformName);
                    platformNames[j].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.PlatformNameConfigDef;
        }

        [Serializable]
        public sealed class PlatformName : IMetadata, ILoadable
        {
            public string platformId;
            public LocaleText platformName;

            /// <summary>
            /// The id comes first, then the text of the localized name; only the text member of the
            /// LocaleText is set.
            /// </summary>
            public void Load(IOctetsReader reader)
            {
                platformId = reader.ReadString();
                platformName.text = reader.ReadString();
            }

            public ushort GetMetadataType()
            {
                return (ushort)MetadataType.PlatformNameConfigDef_platformName;
            }
        }
    }
}

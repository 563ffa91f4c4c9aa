/*
 * Loads chat emotion entries, each a symbol, an atlas, a list of sprite names and a list of float
 * intervals; the config reads its entries through EmotionConfigItem instances created by
 * MetaFactory.
 */
using UnityEngine;
using Unique.IO;

namespace Metadata
{
    public sealed class ChatEmotionConfig : Config
    {
        public sealed class EmotionConfigItem : IMetadata, ILoadable
        {
            public string symbol;
            public string atlas;
            public string[] sprites;
            public float[] intervals;
            public void Load(IOctetsReader reader)
            {
                symbol = reader.ReadString();
                atlas = reader.ReadString();
                // Sprites and intervals each carry their own count in the stream, so a record with
                // three sprites may list any number of intervals; nothing here checks that the
                // lengths match.
                sprites = new string[reader.ReadInt32()];
                for (int i = 0; i < sprites.Length; i++)
                {
                    sprites[i] = reader.ReadString();
                }
                intervals = new float[reader.ReadInt32()];
                for (int i = 0; i < intervals.Length; i++)
                {
                    intervals[i] = reader.ReadSingle();
                }
            }

            public ushort GetMetadataType()
            {
                return 10103;
            }
        }

        public EmotionConfigItem[] emotionConfigs;

        public override void Load(IOctetsReader reader)
        {
            emotionConfigs = new EmotionConfigItem[reader.ReadInt32()];
            for (int i = 0; i < emotionConfigs.Length; i++)
            {
                // A false presence flag leaves the entry null instead of creating an item.
                if (reader.ReadBoolean())
                {
                    emotionConfigs[i] = (EmotionConfigItem)MetaFactory.Create(10103);
                    emotionConfigs[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return 10102;
        }
    }
}

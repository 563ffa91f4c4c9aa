/*
 * Reads monument settings as a single Config. Load reads an int array and a string array, each
 * preceded by its count, then two keys, a float scale and an action name. Unlike the Template
 * rows, no id is read.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class MonumentConfig : Config, ILoadable
    {
        public int[] virtualMonumentIds;

        public string[] monumentButtonNamedCounterKeys;

        //鞠躬key
        public string saluteNamedCounterKey;

        //鞠躬完成key
        public string saluteFinishNamedCounterKey;

        //纪念碑缩放比例
        public float monumentScale;

        public string showActionName;

        public override void Load(IOctetsReader reader)
        {
            // A count of 0 gives an empty array. Each array is reallocated on every Load, so
            // earlier contents are dropped.
            virtualMonumentIds = new int[reader.ReadInt32()];
            for (int i = 0; i < virtualMonumentIds.Length; i++)
                virtualMonumentIds[i] = reader.ReadInt32();

            monumentButtonNamedCounterKeys = new string[reader.ReadInt32()];
            for (int i = 0; i < monumentButtonNamedCounterKeys.Length; i++)
                monumentButtonNamedCounterKeys[i] = reader.ReadString();

            saluteNamedCounterKey = reader.ReadString();
            saluteFinishNamedCounterKey = reader.ReadString();
            monumentScale = reader.ReadSingle();
            showActionName = reader.ReadString();
        }

        public override ushort GetMetadataType()
        {
            return 10413;
        }
    }
}

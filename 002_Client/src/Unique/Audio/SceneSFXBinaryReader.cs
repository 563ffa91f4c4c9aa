/*
 * Reads a scene sound-effect map from a binary stream in the layout SceneSFXBinaryWriter produces.
 * The layout is a 32-bit group count, then for each group a name and a 32-bit object count, then
 * for each object an event name and seven floats. The top method owns the reader and loops over
 * groups, and each group read loops over its objects.
 */
using System.IO;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using Unique.IO;

namespace Unique.Audio
{
    public static class SceneSFXBinaryReader
    {
        public static SceneSFXDataMap ImportSceneSFXDataMap(Stream stream)
        {
            using (OctetsReader reader = new OctetsReader(stream))
            {
                SceneSFXDataMap map = new SceneSFXDataMap();
                int dataLength = reader.ReadInt32();
                for (int i = 0; i < dataLength; i++)
                {
                    SceneSFXData data = ImportSceneSFXData(reader);
                    // Keys come from each group's Name, so a duplicate name overwrites the earlier
                    // group. A count of zero or less yields an empty map.
                    map.SFXDataMap[data.Name] = data;
                }

                return map;
            }
        }

        public static SceneSFXData ImportSceneSFXData(BinaryReader reader)
        {
            SceneSFXData data = new SceneSFXData();
            data.Name = reader.ReadString();

            int length = reader.ReadInt32();
            for (int i = 0; i < length; i++)
            {
                data.SFXs.Add(ImportSceneSFXObjectData(reader));
            }

            return data;
        }

        public static SceneSFXObjectData ImportSceneSFXObjectData(BinaryReader reader)
        {
            SceneSFXObjectData data = new SceneSFXObjectData();
            data.SFXEventName = reader.ReadString();
            // Field order must match the writer exactly: position x, y, z, then rotation x, y, z,
            // w. Each object record is therefore its name plus 7 × 4 = 28 bytes.
            data.Position = new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
            data.Rotation = new Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
            return data;
        }
    }
}

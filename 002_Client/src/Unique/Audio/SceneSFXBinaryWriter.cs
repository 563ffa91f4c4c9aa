/*
 * Writes a scene sound-effect map to a stream in the layout SceneSFXBinaryReader reads back. Each
 * count comes before its items, strings use BinaryWriter's length prefix, and each object's event
 * name is followed by its position and rotation as seven floats.
 */
using System.IO;

namespace Unique.Audio
{
    public static class SceneSFXBinaryWriter
    {
        public static void ExportSceneSFXDataMap(Stream stream, SceneSFXDataMap map)
        {
            // Disposing the BinaryWriter also closes the caller's stream, so nothing more can be
            // written to it after this returns.
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(map.SFXDataMap.Count);
                foreach (var i in map.SFXDataMap)
                {
                    ExportSceneSFXData(writer, i.Value);
                }
            }
        }

        public static void ExportSceneSFXData(BinaryWriter writer, SceneSFXData data)
        {
            // The dictionary key is not stored; the reader rebuilds keys from this Name.
            writer.Write(data.Name);

            writer.Write(data.SFXs.Count);
            foreach (var d in data.SFXs)
            {
                ExportSceneSFXObjectData(writer, d);
            }
        }

        public static void ExportSceneSFXObjectData(BinaryWriter writer, SceneSFXObjectData data)
        {
            writer.Write(data.SFXEventName);
            writer.Write(data.Position.x);
            writer.Write(data.Position.y);
            writer.Write(data.Position.z);
            writer.Write(data.Rotation.x);
            writer.Write(data.Rotation.y);
            writer.Write(data.Rotation.z);
            writer.Write(data.Rotation.w);
        }
    }
}

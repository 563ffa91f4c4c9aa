/*
 * Deserializes a position and Euler angles as two Vector3 values, a camera template id and then
 * the entry id, in this fixed stream order.
 */
using UnityEngine;
using Unique.IO;

namespace Metadata
{
    public sealed class DemoRoomTemplate : Template
    {
        public Vector3 position;

        public Vector3 eularAngles;

        public int camera_template_id;

        public override void Load(IOctetsReader reader)
        {
            position = reader.ReadVector3();
            eularAngles = reader.ReadVector3();
            camera_template_id = reader.ReadInt32();
            id = reader.ReadInt32();

        }

        public override ushort GetMetadataType()
        {
            return 10176;
        }
    }

}

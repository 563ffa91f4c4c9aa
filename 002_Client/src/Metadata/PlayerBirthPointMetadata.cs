/*
 * Plain record of a player spawn point: Load reads position and then orientation as two Vector3
 * values, and GetMetadataType reports 10546 for it.
 */
using UnityEngine;
using Unique;
namespace Metadata
{
    public sealed class PlayerBirthPointMetadata : ILoadable, IMetadata
    {
        public Vector3 position;

        public Vector3 orientation;


        public PlayerBirthPointMetadata()
        {
        }


        public void Load(Unique.IO.IOctetsReader reader)
        {
            position = reader.ReadVector3();
            orientation = reader.ReadVector3();
        }

        public ushort GetMetadataType()
        {
            return 10546;
        }
    }
}

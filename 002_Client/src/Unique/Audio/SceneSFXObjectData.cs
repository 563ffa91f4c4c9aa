/*
 * One emitter record; a new record defaults to event name "none" at the origin with identity
 * rotation.
 */
using UnityEngine;
using UnityEngine_Vector3 = UnityEngine.Vector3;

namespace Unique.Audio
{
    public class SceneSFXObjectData
    {
        public string SFXEventName;
        public UnityEngine_Vector3 Position;
        public Quaternion Rotation;

        public SceneSFXObjectData()
        {
            SFXEventName = "none";
            Position = UnityEngine_Vector3.zero;
            Rotation = Quaternion.identity;
        }
    }
}

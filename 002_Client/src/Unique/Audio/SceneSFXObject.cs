/*
 * Places one sound-effect emitter in the scene from its data record. The constructor names and
 * positions a Unity GameObject, Play posts the record's event on that object, and Stop posts a
 * StopAll event on it. A private flag blocks repeat plays, and it also blocks a stop that has no
 * earlier play.
 */
using UnityEngine;
using UnityEngine_Vector3 = UnityEngine.Vector3;
using UnityEngine_Color = UnityEngine.Color;

namespace Unique.Audio
{
    public class SceneSFXObject : TransformObject
    {
        private bool _isPlaying;
        private SceneSFXObjectData _data;

        public SceneSFXObject(SceneSFXObjectData data)
            :base(null)
        {
            _data = data;

            // The GameObject takes the event name, and position and rotation are applied in world
            // space.
            _UnityGameObject.name = SFXEventName;
            SetPosition(SFXPosition);
            SetRotation(SFXRotation, Space.World);
        }

        public override void Tick(float deltaTime)
        {
            if (!IsDestroyed)
            {
                base.Tick(deltaTime);
            }
        }

        public override void Destroy()
        {
            // Stop runs first, while the object is still live, because its guard skips the stop
            // event once IsDestroyed is true.
            Stop();
            base.Destroy();
        }

        public void Play()
        {
            // The flag makes Play idempotent: a second call before Stop posts nothing. A record
            // left at its default name "none" still passes the empty-name check.
            if (!IsDestroyed && !IsPlaying() && _UnityGameObject != null &&
                !string.IsNullOrEmpty(SFXEventName))
            {
                AudioEngine.PostGOEvent(SFXEventName, _UnityGameObject);
                _isPlaying = true;
            }
        }

        public void Stop()
        {
            if (!IsDestroyed && IsPlaying() && _UnityGameObject != null)
            {
                AudioEngine.PostGOEvent("StopAll", _UnityGameObject);
                _isPlaying = false;
            }
        }

        public bool IsPlaying()
        {
            return !IsDestroyed && _isPlaying;
        }

        public string SFXEventName
        {
            get { return _data.SFXEventName; }
        }

        public Vector3 SFXPosition
        {
            get { return _data.Position; }
        }

        public Quaternion SFXRotation
        {
            get { return _data.Rotation; }
        }

        public void OnDrawGizmos()
        {
            // A semi-transparent light-blue sphere of radius 0.5 marks the emitter's world
            // position.
            Gizmos.color = new UnityEngine.Color(0.25f, 0.75f, 1f, 0.75f);
            Gizmos.DrawSphere(GetPosition(Space.World), 0.5f);
        }
    }
}

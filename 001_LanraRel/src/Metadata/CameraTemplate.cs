/*
 * Stores a camera setup read from the stream and applies it to a Unity Camera. Load must run
 * before SetCameraParam, since until then the fields hold defaults such as a zero position and
 * zero clip planes, and copying them would apply those.
 */
using UnityEngine;
using Unique.IO;

namespace Metadata
{/// <summary>
///  读取相机配置表
/// </summary>
    public sealed class CameraTemplate : Template
    {
        public Vector3 position;

        public Vector3 eularAngles;

        public Color backgroundColor;

        public int clearFlags;

        public int cullingMask;

        public float farClipPlane;

        public float nearClipPlane;

        public float fieldOfView;

        public bool orthographic;

        public float orthographicSize;

        /// <summary>
        /// Does nothing for a null camera; otherwise writes world position and Euler angles to the
        /// transform and every stored setting to the camera itself.
        /// </summary>
        public void SetCameraParam(Camera camera)
        {
            if (null != camera)
            {
                Transform transform = camera.transform;

                transform.position = position;
                transform.eulerAngles = eularAngles;
                camera.backgroundColor = backgroundColor;
                // clearFlags is kept as an int and cast to CameraClearFlags here, so the stored
                // number must be a valid value of that Unity enum.
                camera.clearFlags = (CameraClearFlags)clearFlags;
                camera.cullingMask = cullingMask;
                camera.farClipPlane = farClipPlane;
                camera.nearClipPlane = nearClipPlane;
                camera.fieldOfView = fieldOfView;
                camera.orthographic = orthographic;
                camera.orthographicSize = orthographicSize;
            }
        }

        public override void Load(IOctetsReader reader)
        {
            position = reader.ReadVector3();
            eularAngles = reader.ReadVector3();
            backgroundColor = reader.ReadColor();
            clearFlags = reader.ReadInt32();
            cullingMask = reader.ReadInt32();
            farClipPlane = reader.ReadSingle();
            nearClipPlane = reader.ReadSingle();
            fieldOfView = reader.ReadSingle();
            orthographic = reader.ReadBoolean();
            orthographicSize = reader.ReadSingle();
            id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10075;
        }
    }

}

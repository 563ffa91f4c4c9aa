/*
 * Renders a demo room through one static camera into an offscreen square texture. The static
 * constructor creates the camera object and leaves it disabled. SetRoom and ResetRoom look up a
 * room template, apply the camera template it points to, and enable the camera. DisableRoom turns
 * the camera off and frees the texture. The texture is held in a BigObject built with
 * _CreateTargetTexture. TargetTexture returns that object's Target as a RenderTexture, and
 * _EnableCamera assigns it to the camera.
 */
using UnityEngine;
using Unique;
using Metadata;
using Lua;

namespace Client.Character
{
    static class DemoRoom
    {
        static Camera _camera;
        static BigObject _bigTexture;

        static DemoRoom()
        {
            _bigTexture = new BigObject(_CreateTargetTexture);
            GameObject obj = GameObjectCreator.New("DemoRoom", "DemoRoomCamera");
            _camera = obj.AddComponent<Camera>();
            // Nothing renders, and no texture is kept, until a room is set.
            _DisableCamera();
        }


        /// <summary>
        /// Writes the template's position and angles back through the ref parameters. If the
        /// template is missing, both keep the caller's values and the camera is left untouched.
        /// With resetCamera false, only the transform values are copied.
        /// </summary>
        public static void SetRoom(int demoRoomTemplateId, ref Vector3 position, ref Vector3 eularAngles, bool resetCamera = true)
        {
            DemoRoomTemplate template = MetadataManager.Instance.GetTemplate<DemoRoomTemplate>(demoRoomTemplateId);
            if (template != null)
            {
                position = template.position;
                eularAngles = template.eularAngles;

                if (resetCamera)
                {
                    _SetCameraParam(template.camera_template_id);
                    _EnableCamera();
                }
            }
        }

        /// <summary>
        /// Applies the same camera setup as SetRoom but writes no transform back. The base class
        /// calls it when an earlier room becomes the top room again.
        /// </summary>
        public static void ResetRoom(int demoRoomTemplateId)
        {
            DemoRoomTemplate template = MetadataManager.Instance.GetTemplate<DemoRoomTemplate>(demoRoomTemplateId);
            if (template != null)
            {
                _SetCameraParam(template.camera_template_id);
                _EnableCamera();
            }
        }

        public static void DisableRoom()
        {
            _DisableCamera();
        }


        static void _EnableCamera()
        {
            // The texture is assigned before enabling, so the camera draws into the offscreen
            // target rather than to the screen.
            _camera.targetTexture = TargetTexture;
            _camera.enabled = true;
        }

        static void _DisableCamera()
        {
            // The camera is detached before Free so it does not keep a texture that is being
            // released.
            _camera.targetTexture = null;
            _camera.enabled = false;
            _bigTexture.Free();
        }

        static void _SetCameraParam(int camera_template_id)
        {
            CameraTemplate template = MetadataManager.Instance.GetTemplate<CameraTemplate>(camera_template_id);
            if (template != null)
            {
                template.SetCameraParam(_camera);
            }
        }

        static RenderTexture _CreateTargetTexture()
        {
            // The edge length is 512 by default, 768 when isPad is true, and 1024 in big-memory
            // mode. The big-memory check runs last, so it wins over the pad size. isPad always
            // returns false, so in practice only 512 or 1024 occur.
            int size = 512;             // for IPhone 3gs
            if (DeviceInfo.isPad())
                size = 768;             // For IPad
            if (os.isBigMemoryMode)
                size = 1024;        // For IPhone5s iPad retina

            // The third argument is the depth buffer bit count.
            RenderTexture rt = new RenderTexture(size, size, 16);
            rt.name = "DemoRoom Screen";
            return rt;
        }

        public static RenderTexture TargetTexture
        {
            get
            {
                return _bigTexture.Target as RenderTexture;
            }
        }

        public static Camera TargetCamera
        {
            get
            {
                return _camera;
            }
        }
    }

}

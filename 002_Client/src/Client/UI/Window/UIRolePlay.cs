/*
 * Base for role-showing scenes: subclasses override the virtual hooks, while this class places the
 * shared camera and characters from CreateRoleConfig transform entries. Objects out of view are
 * parked at a far point with zero rotation and unit scale. OnLoadImpl must run before the camera
 * helpers, since it fills the cached config and camera they use.
 */
using Metadata;
using Unique.Cameras;
using Unique;
using UnityEngine;
using Client.Character;

namespace Client.UI.Window
{
    public class UIRolePlay
    {
        /// <summary>
        /// Far point used to park hidden objects, set to -10240 on every axis.
        /// </summary>
        private UnityEngine.Vector3 _negativeInfinity;
        public CreateRoleConfig _createRoleConfig;

        private SmartCamera _camera;

        public UIRolePlay()
        {
            _negativeInfinity = new UnityEngine.Vector3(-10240, -10240, -10240);
        }

        /// <summary>
        /// Fetches each dependency only when not already held, so repeated loads keep the same
        /// objects.
        /// </summary>
        public virtual void OnLoadImpl()
        {
            if (_createRoleConfig == null)
            {
                _createRoleConfig = MetadataManager.Instance.GetConfig<CreateRoleConfig>();
            }
            if (_camera == null)
            {
                _camera = SmartCamera.Instance;
            }
        }

        public virtual void OnDisposeImpl()
        {
            // Only the config is dropped; the camera reference stays, and the next OnLoadImpl
            // fetches the config again.
            _createRoleConfig = null;
        }

        public virtual void OnShowImpl() { }
        public virtual void OnHideImpl() { }

        public virtual void OnSelectPlayer() { }
        public virtual void OnClickPlayer() { }
        public virtual void OnDragPlayer(UnityEngine.Vector2 delta) { }
        public virtual void SetPlayerInfo(PlayerInfo playerInfo) { }

        /// <summary>
        /// With stay set, a null config leaves the camera untouched; without stay the camera
        /// follows the host player instead of taking a fixed pose.
        /// </summary>
        protected virtual void _SetCameraTransform(bool stay, CreateRoleConfig.TransformConfig config)
        {
            if (_camera == null)
            {
                return;
            }
            if (stay)
            {
                if (config != null)
                {
                    _camera.SetPosition(config.position);
                    _camera.SetEulerAngles(config.eularangles);
                    _camera.SetScale(config.scale);
                    _camera.Stay();
                }
            }
            else
            {
                _camera.FollowTarget = PlayerManager.Instance.GetHostPlayer();
            }
        }

        /// <summary>
        /// Uses _camera and _createRoleConfig without checks, so it needs OnLoadImpl to have run
        /// after any dispose. The follow target is cleared first, angles and scale are set at once,
        /// and only the position moves over camera_moving_time.
        /// </summary>
        protected virtual void _SetCameraMove(CreateRoleConfig.TransformConfig config)
        {

            if (config != null)
            {
                _camera.FollowTarget = null;
                _camera.SetEulerAngles(config.eularangles);
                _camera.SetScale(config.scale);
                _camera.MoveTo(config.position, _createRoleConfig.camera_moving_time);
            }
        }

        protected void _SetTransform(Character.Character character, bool inSight, CreateRoleConfig.TransformConfig config)
        {
            if (character == null)
            {
                return;
            }

            // In sight with a null config, the character keeps its current transform.
            if (inSight)
            {
                if (config != null)
                {
                    character.SetPosition(config.position);
                    character.SetEulerAngles(config.eularangles);
                    character.SetScale(config.scale);
                }
            }
            else
            {
                character.SetPosition(_negativeInfinity);
                character.SetEulerAngles(UnityEngine.Vector3.zero);
                character.SetScale(UnityEngine.Vector3.one);
            }
        }

        /// <summary>
        /// Unlike _SetTransform, this makes no null check on the target.
        /// </summary>
        protected void _SetTransformNegativeInfinity(ITransformObject transform)
        {
            transform.SetPosition(_negativeInfinity);
            transform.SetEulerAngles(UnityEngine.Vector3.zero);
            transform.SetScale(UnityEngine.Vector3.one);
        }
    }
}

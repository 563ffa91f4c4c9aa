/*
 * Runs the central area of role creation, where a preview character stands in the scene. It owns a
 * UIRoleCreatePlay and forwards show, hide, dispose and tick to it. On refresh it rebuilds a
 * scratch HostPlayerInfo from the current account role's wanted gender, career and look, adds that
 * career's default armor and weapon, and hands the result to the play object. Clicks on the
 * indicator poke the model at most once every three seconds, and drags rotate it. On show, the
 * camera is placed from the career's camera config.
 */
namespace Client.UI.Window
{
    using Client.UI.Controller;

    using LanraRel.Bean;

    using Metadata;
    using Unique.Cameras;
    using Unique.Scene;
    using Unique.UIEngine;
    using UnityEngine;

    public class UIRoleCreateCenter
    {
        private UnityEngine.Transform _transform;

        private UIRoleCreateWindow _window;

        private UILabel _labelCareerDesc;
        private UIRoleCreatePlay _uiRolePlay;
        private HostPlayerInfo  _tempPlayerInfo;

        private float _totaltime;
        // Use this for initialization
        public UIRoleCreateCenter(UnityEngine.Transform transform, UIRoleCreateWindow window)
        {
            _uiRolePlay = new UIRoleCreatePlay();
            // One scratch info object is reused and overwritten on every appearance refresh.
            _tempPlayerInfo = new HostPlayerInfo(-9527, 0);
            _transform = transform;
            _window = window;
            var indicator = UITools.InitSprite("Indicator", _transform, true);
            _window._Register.onClick(indicator, _OnClickDemoPlayer);
            _window._Register.onDrag(indicator, _OnDragDemoPlayer);
            // The play object is loaded at construction, not on show, and OnDispose undoes this.
            _uiRolePlay.OnLoadImpl();
 
        }

        public void OnDispose()
        {
            _uiRolePlay.OnDisposeImpl();
        }

        public void OnShow()
        {
            _uiRolePlay.OnShowImpl();
            // Resetting the timer on show means a poke is accepted only after more than three
            // seconds have passed.
            _totaltime = 0f;
            _ResetCameraPosition();
        }

        public void OnHide()
        {
            _uiRolePlay.OnHideImpl();
        }
        public void OnTick(float deltaTime)
        {
            _totaltime = _totaltime + deltaTime;
            if (_uiRolePlay != null)
            {
                _uiRolePlay.Tick(deltaTime);
            }
        }

        public void OnRefresh()
        {
            OnRefreshRoleAppearance(_window.needResetBornPosition);

        }
        
        public void OnRefreshRoleAppearance(bool resetBorn)
        {
            Account.Role role = Account.AccountManager.Instance.CurrentRole;
            _tempPlayerInfo.Gender = role.WantGender;
            _tempPlayerInfo.Career = role.WantCareer;
            _tempPlayerInfo.SkinStyle = role.WantLook;
            var cfg = _window.RoleConfig.GetCreateCareerConfig(_tempPlayerInfo.Career);
            // A career with no create config only logs and leaves the preview unchanged.
            if(cfg == null)
            {
               global::Console.Error.WriteLine("Failed to OnRefreshRoleAppearance");
               return;
            }
            LanraRel.Bean.BagItem ba = LanraRel.Bean.BagItem.create();
            ba.itemId = cfg.default_armor_id;
            ba.itemNum = 1;
            LanraRel.Bean.BagItem bw = LanraRel.Bean.BagItem.create();
            bw.itemId = cfg.default_weapon_id;
            bw.itemNum = 1;
            // Equipment is changed before SetPlayerInfo so the rebuilt character wears the
            // career's default gear.
            _tempPlayerInfo.ChangeEquip(EquipLocation.BODY, ba, false);
            _tempPlayerInfo.ChangeEquip(EquipLocation.Weapon, bw, false);
            _tempPlayerInfo.Level = 1;
            _uiRolePlay.SetPlayerInfo(_tempPlayerInfo);
        }

        private void _ResetCameraPosition()
        {
            Metadata.CreateRoleConfig.TransformConfig transformConfig = _window.RoleConfig.GetCreateRoleTransformConfig(_window.careerType, CreateRoleTransformConfigType.CAMERA_CREATE_ROLE);
            SmartCamera camera = SmartCamera.Instance;
            camera.SetPosition(transformConfig.position);
            camera.SetEulerAngles(transformConfig.eularangles);
        }
        private void _OnClickDemoPlayer(GameObject go)
        {
            // Example: at 0.016 seconds per tick, 188 ticks must pass after show or after the last
            // poke before another click counts.
            if (_totaltime > 3f)
            {
                _uiRolePlay.OnClickPlayer();
                _totaltime = 0;
            }
        }

        private void _OnDragDemoPlayer(GameObject go, Vector2 delta)
        {
            _uiRolePlay.OnDragPlayer(delta);
        }
    }
}

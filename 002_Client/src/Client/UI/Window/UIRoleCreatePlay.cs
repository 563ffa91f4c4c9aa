/*
 * Controls the preview character for role creation. It wraps the LoginPlayer taken from
 * LoginPlayerManager, places the player and camera from the create-role config, and plays the
 * born, stand and poke actions. A UIRoleCreatePlayFSM created in OnLoadImpl drives these steps,
 * and the phases call back into the public underscore helpers here. SetPlayerInfo pushes new
 * appearance data into the player and turns what changed into an FSM event. A new career restarts
 * the intro and reapplies scene lighting, while a new gender or look goes to the stand or poke
 * phase. OnLoadImpl must run first, since the other members rely on _loginPlayer or _fsm.
 */
namespace Client.UI.Window
{
    using Client.Character;

    using LanraRel.Bean;

    using Metadata;

    using Unique.Scene;

    using UnityEngine;

    public class UIRoleCreatePlay : UIRolePlay
    {
        private Vector3 _eulerAngles;
        private string _standActionName;
        private string _bornActionName;
        private string _pockActionName;
        private CareerType _careerType;
        private GenderType _genderType;
        private int _look;
        private UIRoleCreatePlayFSM _fsm;
        public LoginPlayer _loginPlayer;
        private Metadata.CreateRoleConfig.TransformConfig _configPosDst = null;

        public UIRoleCreatePlay()
        {
            _standActionName = string.Empty;
            _bornActionName = string.Empty;
            _pockActionName = string.Empty;
            // Starting at -1 makes the first SetPlayerInfo report a look change unless its
            // SkinStyle is also -1.
            _look = -1;
        }

        public override void OnLoadImpl()
        {
            base.OnLoadImpl();
            _loginPlayer = LoginPlayerManager.Instance.GetLoginPlayer();
            // The FSM constructor enters phase 1 at once, and phase 1 uses _loginPlayer, so the
            // player must be fetched first.
            _fsm = new UIRoleCreatePlayFSM(this);
        }

        public override void OnDisposeImpl()
        {
            base.OnDisposeImpl();
            if (_loginPlayer != null)
            {
                _loginPlayer.Destroy();
                _loginPlayer = null;
            }
            _fsm = null;
        }

        public override void OnShowImpl()
        {
            _SetCameraStay(true);
        }

        public override void OnHideImpl()
        {
           
        }

        public override void OnClickPlayer()
        {
            _fsm.OnEvent(UIRoleCreatePlayEventType.Poke);
        }

        public override void OnDragPlayer(Vector2 delta)
        {
            UIRoleCreatePlayStateType state = _fsm.currentState.state;
            // Rotation is allowed only while standing or poking, not during the wait or the born
            // action. Example: a drag with delta.x of 10 lowers the y angle by 5.6 degrees.
            if (state == UIRoleCreatePlayStateType.Standing || state == UIRoleCreatePlayStateType.Poking)
            {
                _eulerAngles = _loginPlayer.GetEulerAngles();
                _eulerAngles = new Vector3(_eulerAngles.x, _eulerAngles.y - (delta.x * 0.56f), _eulerAngles.z);
                _loginPlayer.SetEulerAngles(_eulerAngles);
            }
        }

        public override void SetPlayerInfo(PlayerInfo playerInfo)
        {
            _loginPlayer.SetPlayerInfo(playerInfo);
            // Character data is rebuilt before StandAction is read so the stand name matches the
            // new appearance.
            _loginPlayer.RebuildCharacterData(false);

            // The old values are captured before being overwritten so the change can be classified
            // below.
            CareerType oldCareerType = _careerType;
            GenderType oldGenderType = _genderType;
            int oldLook = _look;

            _careerType = playerInfo.Career;
            _genderType = playerInfo.Gender;
            _look = playerInfo.SkinStyle;
            _standActionName = _loginPlayer.GetCharacterData().StandAction;
            // The born and poke action names come from config per career and gender, not from the
            // character data.
            _bornActionName = _createRoleConfig.GetStartActionName(_careerType, _genderType);
            _pockActionName = _createRoleConfig.GetPokeActionName(_careerType, _genderType);


            if (playerInfo.Career == CareerType.None)
            {
               global::Console.Error.WriteLine("Error@UIRoleCreatePlay.SetPlayerInfo, invalid career" + playerInfo.Career);
            }
            // A career change takes precedence: when career and gender both change, only
            // ChangeCareer is sent.
            if (oldCareerType != playerInfo.Career)
            {
                _fsm.OnEvent(UIRoleCreatePlayEventType.ChangeCareer);
                _ResetRender();
            }
            else if ((oldLook != _look) || (oldGenderType != _genderType))
            {
                _fsm.OnEvent(UIRoleCreatePlayEventType.ChangeGenderOrLook);
            }
        }

        public void Exchange(UIRoleCreatePlayPhaseBase newState)
        {
            _fsm.Exchange(newState);
        }

        public void Tick(float deltaTime)
        {
            if (_loginPlayer == null)
                return;
            _fsm.Tick(deltaTime);
        }

        public void _ResetRender()
        {
            // The career index selects which light setup the scene applies, over
            // render_acting_time.
            int index =(int) UIRoleTools.GetCareerIndexByType(_loginPlayer.Career);
            SceneManager.Instance.ApplyLightRender(index,_createRoleConfig.render_acting_time);
        }

        public void _SetCameraMove()
        {
            Metadata.CreateRoleConfig.TransformConfig dst = _createRoleConfig.GetCreateRoleTransformConfig(_loginPlayer.Career, CreateRoleTransformConfigType.CAMERA_CREATE_ROLE);
            _SetCameraMove(dst);
        }

        private void _SetCameraStay(bool stay)
        {

            Metadata.CreateRoleConfig.TransformConfig dst = _createRoleConfig.GetCreateRoleTransformConfig(_loginPlayer.Career, CreateRoleTransformConfigType.CAMERA_CREATE_ROLE);
            _SetCameraTransform(stay, dst);
        }

        public void _SetPlayerPosition(bool inSight)
        {
            Metadata.CreateRoleConfig.TransformConfig dst = _createRoleConfig.GetCreateRoleTransformConfig(_loginPlayer.Career, CreateRoleTransformConfigType.PLAYER_IN_SIGHT);
            _SetTransform(_loginPlayer, inSight, dst);
        }

        public void _SetModelVisible(bool value)
        {
            _loginPlayer.ModelVisible = value;
        }

        /// <summary>
        /// Phase 1 uses this as its wait before the born action begins.
        /// </summary>
        public float _GetStartTime()
        {
            CareerType careerType = _loginPlayer.Career;
            Metadata.CreateRoleConfig.CreateCareerConfig config =  _createRoleConfig.GetCreateCareerConfig(careerType);
            return config.player_start_time;
        }

        public void _StopAllAction()
        {
            _loginPlayer.StopAction();
        }

        public void _PlayStandAction()
        {
            // The phases call these play helpers each tick until the matching _IsPlaying check
            // reports true.
            _loginPlayer.PlayForceAction(_standActionName);
        }

        public void _PlayBornAction()
        {
            _loginPlayer.PlayForceAction(_bornActionName);
        }

        public void _PlayPockAction()
        {
            _loginPlayer.PlayForceAction(_pockActionName);
        }

        public bool _IsPlayingBornAction()
        {
            return _loginPlayer.IsPlayingAction(_bornActionName);
        }

        public bool _IsPlayingPokeAction()
        {
            return _loginPlayer.IsPlayingAction(_pockActionName);
        }

        public bool _IsPlayingStandAction()
        {
            return _loginPlayer.IsPlayingAction(_standActionName);
        }
    }
}

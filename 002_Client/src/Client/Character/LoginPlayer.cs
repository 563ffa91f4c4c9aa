/*
 * A player for the login screen that plays a fixed stand action or requested actions through the
 * FSM's force-action state. SetPlayerInfo picks the stand action from career and gender. Tick
 * waits until that stand action is playing before running Init once, plays any queued force
 * action, and sends StopForceActionEvent once a force action that started playing has ended.
 * PlayStandAction and PlayForceAction only queue an action name, which the next Tick plays.
 */
using Lua;
using UnityEngine;
using Unique;

namespace Client.Character
{
    public class LoginPlayer : Player
    {
        private bool _playForceAction;
        private bool _startPlayStandAction;
        private bool _startPlayForceAction;
        private bool _isplayingForceAction;
        private string _actionName;

        private bool _firstInited;
        public LoginPlayer()
        {
        }

        // 设置人物信息
        public void SetPlayerInfo(PlayerInfo info)
        {
            base.SetPlayerInfo(info);
            // Every career other than SoulMaster uses the single warrior stand; a SoulMaster of
            // neither gender keeps the stand action it already had.
            if(info.Career == CareerType.SoulMaster)
            {
                if(info.Gender == GenderType.Male)
                {
                    //设置灵师男性站立动作
                    GetCharacterData().StandAction = "login_lingshinan_stand";
                }
                else if(info.Gender == GenderType.Female)
                {
                    //设置灵师女性站立动作
                    GetCharacterData().StandAction = "login_lingshinv_stand";
                }
            }
            else
            {
                //设置武士站立动作
                GetCharacterData().StandAction = "login_wushi_stand";
            }
            // Clears the started flag so Tick detects the new stand action again, and drops any
            // queued force action.
            _startPlayStandAction = false;
            _playForceAction = false;
        }

        /// <summary>
        /// Switches the model's Animation to AlwaysAnimate so it keeps animating when off screen;
        /// if the model, the object or the component is missing, it logs an error and returns.
        /// </summary>
        public void Init()
        {
            Model model = GetModel();
            if(model == null)
            {
                Console.Error.WriteLine("loginplayer model is null");
                return;
            }
            GameObject go = model.ResourceObject;
            if(go == null)
            {
                Console.Error.WriteLine("loginplayer's ResourceObject is null");
                return;
            }
            UnityEngine.Animation animation = go.GetComponent(typeof(UnityEngine.Animation)) as UnityEngine.Animation;
            if(animation == null)
            {
                Console.Error.WriteLine("get animation is null");
                return;
            }
            if(animation.cullingType != AnimationCullingType.AlwaysAnimate)
            {
                animation.cullingType = AnimationCullingType.AlwaysAnimate;
            }
        }

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);
            if(!_startPlayStandAction)
            {
                // Checked each frame until the stand action is seen playing; Init runs only on the
                // first such detection, because _firstInited is never cleared.
                _startPlayStandAction = IsPlayingAction(GetCharacterData().StandAction);
                if(_startPlayStandAction && !_firstInited)
                {
                    Init();
                    _firstInited = true;
                }
            }
            if(_playForceAction)
            {
                // A queued action plays in the next Tick, after base.Tick; if several are queued
                // in one frame, only the last name is played.
                _PlayForceActionImmediatly(_actionName);
                _playForceAction = false;
            }
            if(this.GetFSMState() == FSMStateType.ForceAction)
            {
                // The action must first be seen playing, so one that has not started yet is not
                // stopped; the first frame it is no longer playing sends StopForceActionEvent.
                _isplayingForceAction = IsPlayingAction(_actionName);
                if(!_startPlayForceAction && _isplayingForceAction)
                {
                    _startPlayForceAction = true;
                }
                if(_startPlayForceAction && !_isplayingForceAction)
                {
                    InputFSMEvent(StopForceActionEvent.Create());
                    _startPlayForceAction = false;
                }
            }
        }

        public void PlayStandAction()
        {
            _actionName = GetCharacterData().StandAction;
            _playForceAction = true;
        }

        public bool IsPlayingStandAction()
        {
            return IsPlayingAction(GetCharacterData().StandAction);
        }

        public void PlayForceAction(string actionName)
        {
            _actionName = actionName;
            _playForceAction = true;
        }

        /// <summary>
        /// Returns the name unchanged and ignores weapon visibility.
        /// </summary>
        public override string GetCommonActionName(string actionName, bool ignoreWeaponVisible = false)
        {
            return actionName;
        }
        
        //播放强制动作
        private bool _PlayForceActionImmediatly(string actionName)
        {
            if(string.IsNullOrEmpty(actionName))
            {
                return false;
            }
            
            ForceActionEvent tmpEvent = new ForceActionEvent(actionName);
            return InputFSMEvent(tmpEvent);
        }
        
        bool IsLoaded { get{return _startPlayStandAction || _startPlayForceAction;} }
        public override float GetSFXRTPCValue { get {return 1;} }
    }
}

/*
 * Handles the debug and settings actions of the system window. The resource actions build a string
 * list whose first element is "addesource" and send it as a GameTest message through
 * _SendInstructions. The invincibility toggle writes straight to the host player's character data.
 * SwitchRole and SwitchServer share one guard: each sets _clicking and _switchState and then asks
 * the current role to log out, and the partial class's Tick and logout handler read those fields
 * afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using Unique.UIEngine;
using LanraRel.Bean;
using Lua;
using LanraRel;
using Client.Account;
using Client.Character;
using Client.UI.Window;

namespace Client.UI.Controller
{
    public partial class UISettingsController : UIController<UISettingsWindow, UISettingsController>
    {
        /// <summary>
        /// 切换的状态
        /// </summary>
        private enum SwitchState
        {
            Unknown = 0,

            /// <summary>
            /// 切换到角色选择界面
            /// </summary>
            ToRoleLogin,

            /// <summary>
            /// 切换到账号登录界面
            /// </summary>
            ToAccountLogin
        }

        /// <summary>
        /// Holds which screen to open once logout succeeds; SwitchRole or SwitchServer sets it, and
        /// it goes back to Unknown after the logout handler runs.
        /// </summary>
        private SwitchState _switchState;
        /// <summary>
        /// Lockout length, in the same units as the deltaTime passed to Tick; the constructor sets
        /// it to 3.
        /// </summary>
        private float _interval;
        private float _ticks;
        /// <summary>
        /// True from a switch request until Tick has accumulated _interval, and it blocks further
        /// switch requests in that span.
        /// </summary>
        private bool _clicking;

        public UISettingsController()
        {
            _interval = 3f;
        }

        public void ChangeGold()
        {
            // The second element differs between gold ("1") and diamond ("6"), and the third is
            // the amount typed into the window, as a string.
            List<string> arg = new List<string>()
            {
                "addesource",
                "1",
                _window.DeltaGold
            };

            _SendInstructions(arg);
        }

        public void OnGoldChanged(HostPlayerInfo hostPlayerInfo)
        {
        }

        public void ChangeDiamond()
        {
            List<string> arg = new List<string>()
            {
                "addesource",
                "6",
                 _window.DeltaDiamond
            };

            _SendInstructions(arg);
        }

        public void OnDiamondChanged(HostPlayerInfo hostPlayerInfo)
        {
        }

        public void ChangeActionPoint()
        {
            List<string> arg = new List<string>()
            {
                "addesource",
                 _window.DeltaPower
            };
            
            _SendInstructions(arg);
        }

        public void OnActionPointChanged(HostPlayerInfo hostPlayerInfo)
        {
        }

        public void ChangeStone()
        {
        }

        public void ChangeRoleLevel()
        {
        }

        public void UnlockCurrentLevel()
        {
        }

        public void AchieveCurrentLevel()
        {
        }

        public void InputItemID()
        {
        }

        public void AddItem()
        {
        }

        public void SetInvincible(bool invincible)
        {
            // Does nothing when there is no host player.
            var player = PlayerManager.Instance.GetHostPlayer();
            if (player != null)
            {
                player.GetCharacterData().Invincible = invincible;
            }
        }

        public void ChangeMoveSpeed()
        {
        }

        /// <summary>
        /// Wraps the caller's list in a GameTest message and sends it through GameLanraRelManager's
        /// SendDirect; each caller builds its own list.
        /// </summary>
        private void _SendInstructions(List<string> arg)
        {
            GameTest gt = new GameTest()
            {
                arg = arg,
            };
            GameLanraRelManager.Instance.SendDirect(gt);
        }

        protected override string _WindowResource
        {
            get { return "MV_System"; }
        }

        public void SwitchEffectOn()
        {
        }

        public void SwitchEffectOff()
        {
        }

        public void SwitchSoundOn()
        {
        }

        public void SwitchSoundOff()
        {
        }

        /// <summary>
        /// 切换账号
        /// </summary>
        public void SwitchAccount()
        {
        }

        /// <summary>
        /// 切换角色
        /// </summary>
        public void SwitchRole()
        {
            // A second click within the lockout is ignored, so only one logout request and one
            // target state are pending at a time.
            if (_clicking)
            {
                return;
            }

            _clicking = true;
            _switchState = SwitchState.ToRoleLogin;

            //请求角色登出
            AccountManager.Instance.CurrentRole.AskRoleLogout();
        }

        /// <summary>
        /// 切换服务器
        /// </summary>
        public void SwitchServer()
        {
            if (_clicking)
            {
                return;
            }

            _clicking = true;
            _switchState = SwitchState.ToAccountLogin;

            //请求角色登出
            AccountManager.Instance.CurrentRole.AskRoleLogout();
        }
    }
}

/*
 * Reacts to a role logout requested from the settings window and paces its switch buttons. On load
 * it subscribes to the account manager's logout-success event, and it unsubscribes on dispose.
 * Tick ends the click lockout that SwitchRole and SwitchServer start, and the logout handler reads
 * the _switchState they set to choose the next screen.
 */
using UnityEngine;
using Client.Account;
using Client.Character;
using Client.Stock;
using Client.UI.Window;

namespace Client.UI.Controller
{
    public partial class UISettingsController
    {
        protected override void _OnLoadImpl()
        {
            AccountManager.Instance.OnRoleLogoutSuccess += _HandleOnRoleLogoutSuccess;
        }

        protected override void _OnDisposeImpl()
        {
            AccountManager.Instance.OnRoleLogoutSuccess -= _HandleOnRoleLogoutSuccess;
        }

        protected override void _OnShowImpl()
        {
            
        }

        protected override void _OnHideImpl()
        {
            
        }

        public override void Tick(float deltaTime)
        {
            // The lockout only counts while a switch is pending. With _interval 3 and a deltaTime
            // of 0.5 per tick, the sixth tick brings _ticks to 3, zeroes it and allows another
            // click.
            if (_clicking)
            {
                _ticks += deltaTime;
                if (_ticks >= _interval)
                {
                    _ticks = 0f;
                    _clicking = false;
                }
            }
        }

        /// <summary>
        /// 处理角色登出成功
        /// </summary>
        private void _HandleOnRoleLogoutSuccess()
        {
            //清除临时物品
            {
                PlayerBag bag = BagManager.Instance.GetPlayerBag();
                bag.ClearTempBag();
            }

            //清除副本缓存
            GameStageManager.Instance.CurrentStageData.ClientStageTemplate = null;

            //根据当前状态进行相应处理
            switch (_switchState)
            {
                case SwitchState.ToRoleLogin:
                {
                    Game.Instance.SwitchToRoleSelect();
                    break;
                }
                case SwitchState.ToAccountLogin:
                {
                    Game.Instance.SwitchToAccountLogin();
                    break;
                }
                // Reached when a logout succeeds with no switch requested, so the state is still
                // Unknown; the error is logged and no screen change happens.
                default:
                {
                    Console.Error.WriteLine("Unknown switch state.");
                    break;
                }
            }

            //重置
            _switchState = SwitchState.Unknown;
        }
    }
}

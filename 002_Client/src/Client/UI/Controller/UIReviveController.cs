/*
 * Drives the revive window shown when the host player dies. It offers a revive paid with revive
 * items or diamonds, and it runs a countdown that requests death once that countdown expires. Load
 * subscribes to revive, revive-failure and death events and reads the cost and countdown length
 * from client config; Dispose unsubscribes them. _UpdateWindow picks an activity layout or a
 * normal one, and Tick advances the countdown only in the normal layout. Countdown progress pauses
 * while a deposit or a pending server reply is flagged.
 */
using Client.Stages;
using Client.Stock;
using Client.UI.Window;
using System.Collections.Generic;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Controller
{
    public class UIReviveController :
        UIController<UIReviveWindow, UIReviveController>
    {
        #region Variables

        /// <summary>
        /// Activity is chosen when the diamond cost is 0 and keeps Tick from running the countdown;
        /// Normal shows costs and runs it.
        /// </summary>
        public enum ShowStyle
        {
            Activity,
            Normal,
        }

        /// <summary>
        /// Starts with an infinite limit and is redefined to the configured length on load; it
        /// advances only through Increase in _UpdateCountdown.
        /// </summary>
        private Counter _countdownTimer;

        /// <summary>
        /// Diamond cost of one revive; it stays 0 without config, which makes _UpdateWindow choose
        /// Activity style.
        /// </summary>
        private int _rmbCost;

        private int _itemCost;

        private ShowStyle _showStyle;

        /// <summary>
        /// 是否充值中
        /// </summary>
        private bool _depositing;

        /// <summary>
        /// 等待复活的协议(仅活动副本中使用)
        /// </summary>
        private bool _waitingReliveInStageRe;

        /// <summary>
        /// 是否已经发出角色死亡请求
        /// </summary>
        private bool _autoRequestDead;

        #endregion

        #region Ctor

        public UIReviveController()
        {
            _countdownTimer = new Unique.Counter(
                UnityEngine.Mathf.Infinity
                );
        }

        #endregion

        #region Overriders

        protected override string _WindowResource
        {
            get { return "UIRevive"; }
        }

        /// <summary>
        /// Each subscription here is paired with an unsubscribe in _OnDisposeImpl and must stay
        /// paired.
        /// </summary>
        protected override void _OnLoadImpl()
        {
            // 监听玩家复活成功事件
            GameEventManager.Instance.SubscribeEvent(GameEvents.HostPlayerRevive, _OnHostPlayerRevive);
            // 监听玩家复活失败事件
            GameEventManager.Instance.SubscribeEvent(GameEvents.HostPlayerReviveFaild, _OnHostPlayerReviveFaild);
            // 监听玩家角色死亡事件
            GameEventManager.Instance.SubscribeEvent(GameEvents.HostPlayerDead, _OnHostPlayerDead);

            // With no config the costs stay 0 and the timer keeps its infinite limit, so the
            // countdown never expires.
            Metadata.ClientConfig gameConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.ClientConfig>(false);
            if (null != gameConfig)
            {
                // 开始读秒
                _rmbCost = gameConfig.resurrection.rmbCost;
                _itemCost = _s_itemCost;
                _countdownTimer.Redefine(gameConfig.resurrection.countdownTime);
            }

            _UpdateWindow();
        }

        protected override void _OnDisposeImpl()
        {
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.HostPlayerRevive, _OnHostPlayerRevive);
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.HostPlayerReviveFaild, _OnHostPlayerReviveFaild);
            GameEventManager.Instance.UnsubscribeEvent(GameEvents.HostPlayerDead, _OnHostPlayerDead);
        }

        /// <summary>
        /// Each showing rebuilds the window, restarts the countdown and re-arms the single
        /// automatic death request.
        /// </summary>
        protected override void _OnShowImpl()
        {
            if (null != _window)
            {
                _UpdateWindow();
            }
            _countdownTimer.Reset();
            _autoRequestDead = false;
        }

        protected override void _OnHideImpl()
        {
            // nothing
        }

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);
            if (_showStyle == ShowStyle.Normal)
            {
                _UpdateCountdown(deltaTime);
            }
        }

        #endregion

        #region Operations

        /// <summary>
        /// 请求复活
        /// </summary>
        public void RequestRevive()
        {
            // In the two boss activity stages, reviving means re-entering the stage, with no cost
            // check.
            ClientStageType stagetype =
                (ClientStageType)Game.Instance.CurrentBattleType;
            if (stagetype == ClientStageType.Activity_Everyone_Boss
                || stagetype == ClientStageType.Activity_Personal_Boss)
            {
                Game.Instance.ReEnterStage();
            }
            else
            {
                // Items are checked before diamonds, matching the Item style chosen in
                // _UpdateWindow.
                if (_GetReviveItemCount() > 0
                    || PlayerInfoManager.Instance.GetHostPlayerInfo().MoneyDiamond >= _rmbCost)
                {
                    // While a server reply is pending, no second request is sent and a waiting
                    // hint is shown instead.
                    if (!_waitingReliveInStageRe)
                    {
                        Game.Instance.RequestBattleRevive();
                    }
                    else
                    {
                        Metadata.UIReviveWindowConfig config =
                            Metadata.MetadataManager.Instance.GetConfig
                            <Metadata.UIReviveWindowConfig>(false);
                        MessageHint.Show(config.text_revive_waiting_server_reply);
                        return;
                    }
                }
                else
                {
                    // 弹出充值对话框
                    NotifyDepositingStarted();

                    // The player cannot pay, so NotifyDepositingStarted has already reset and
                    // paused the countdown before this dialog opens. _OnReviveCharge receives the
                    // choice.
                    Metadata.UIReviveWindowConfig config =
                            Metadata.MetadataManager.Instance.GetConfig
                            <Metadata.UIReviveWindowConfig>(false);
                    MessageBox.Show(config.text_revive_charge_title, config.text_revive_charge_content,
                        config.text_revive_charge_yes, config.text_revive_charge_no,
                        _OnReviveCharge);
                }
            }
        }

        /// <summary>
        /// 请求角色死亡
        /// </summary>
        public void RequestDead()
        {
            Game.Instance.RequestBattleDead();
        }

        private static readonly int _s_itemCost = 1;

        /// <summary>
        /// Button One opens the VIP window and leaves the deposit flag set, so the countdown stays
        /// paused until NotifyDepositingFinished; any other button ends the deposit at once.
        /// </summary>
        private void _OnReviveCharge(UIMessageBoxButton button)
        {
            if (UIMessageBoxButton.One == button)
            {
                GameUIControllerManager.Instance.LoadOrShowController("UIVIP", true, null);
            }
            else
            {
                NotifyDepositingFinished();
            }
        }

        /// <summary>
        /// Resetting here gives the player a full countdown once the deposit ends.
        /// </summary>
        public void NotifyDepositingStarted()
        {
            _depositing = true;
            _countdownTimer.Reset();
        }

        /// <summary>
        /// Refreshing lets the new diamond or item totals decide the cost style.
        /// </summary>
        public void NotifyDepositingFinished()
        {
            _depositing = false;
            _UpdateWindow();
        }

        /// <summary>
        /// Clearing this lets RequestRevive send again and lets the countdown advance.
        /// </summary>
        public void NotifyServerReply()
        {
            _waitingReliveInStageRe = false;
        }

        /// <summary>
        /// Sums stack counts of Item-type stock whose template sub_type is 7, so stacks of 3 and 2
        /// give 5.
        /// </summary>
        private int _GetReviveItemCount()
        {
            PlayerBag playerBag = BagManager.Instance.GetPlayerBag();
            List<StockItem> items = new List<StockItem>();
            playerBag.CollectBagItemsAndSort(items, (StockItem item) =>
            {
                return item.GetItemType() == StockItemType.Item
                    && (item.GetTemplate() as Metadata.PropsItemTemplate).sub_type == 7;
            }, false);

            int count = 0;
            for (int i = 0; i < items.Count; ++i)
            {
                count += items[i].GetCount();
            }
            return count;
        }

        #endregion

        #region Methods

        /// <summary>
        /// 更新复活窗口
        /// </summary>
        private void _UpdateWindow()
        {
            // A zero diamond cost selects Activity style and leaves the cost fields untouched.
            if (0 == _rmbCost)
            {
                _showStyle = ShowStyle.Activity;
            }
            else
            {
                _showStyle = ShowStyle.Normal;
                int _nCount = _GetReviveItemCount();
                // Owned items take precedence: the item cost is shown against the item total,
                // otherwise the diamond cost against the diamond balance.
                if (_nCount > 0)
                {
                    _window.SetStyleEx(UIReviveWindow.Style.Item);
                    _window.SetCostCountEx(_itemCost);
                    _window.SetTotalCountEx(_nCount);
                }
                else
                {
                    _window.SetStyleEx(UIReviveWindow.Style.RMB);
                    _window.SetCostCountEx(_rmbCost);
                    _window.SetTotalCountEx(PlayerInfoManager.Instance.GetHostPlayerInfo().MoneyDiamond);
                }
            }

            int _rvCount = GameStageManager.Instance.CurrentStageData.RemainReviveCount;

            _window.SetRemainReviveCountEx(_rvCount);

            ClientStageType stagetype =
                (ClientStageType)Game.Instance.CurrentBattleType;
            // Boss activity stages always enable the button because RequestRevive re-enters the
            // stage there; elsewhere at least one remaining revive is needed.
            if (stagetype == ClientStageType.Activity_Everyone_Boss
                || stagetype == ClientStageType.Activity_Personal_Boss)
            {
                _window.SetReviveButtonEnableEx(true);
            }
            else
            {
                _window.SetReviveButtonEnableEx(_rvCount > 0);
            }
        }

        /// <summary>
        /// 主角成功复活的事件处理
        /// </summary>
        /// <param name="args">事件参数</param>
        private void _OnHostPlayerRevive(GameEventArgs args)
        {
            Visible = false;
        }

        /// <summary>
        /// 主角复活失败的事件处理
        /// </summary>
        /// <param name="args">事件参数</param>
        private void _OnHostPlayerReviveFaild(GameEventArgs args)
        {
            // A failed revive is turned into a death request.
            Visible = false;
            // 主角角色死亡
            Game.Instance.RequestBattleDead();
        }

        /// <summary>
        /// 主角角色死亡的事件处理
        /// </summary>
        /// <param name="args">事件参数</param>
        private void _OnHostPlayerDead(GameEventArgs args)
        {
            Visible = false;
        }

        /// <summary>
        /// Works only while visible: the remaining time is pushed every tick, and before expiry the
        /// timer advances unless a deposit or server reply is pending.
        /// </summary>
        private void _UpdateCountdown(float deltaTime)
        {
            if (Visible)
            {
                _window.SetCountdownEx(_countdownTimer.Remain);

                if (_countdownTimer.IsExceed())
                {
                    // The death is requested once per showing. The flag is cleared when the window is shown.
                    if (false == _autoRequestDead)
                    {
                        _autoRequestDead = !_autoRequestDead;
                        // 倒计时结束，角色死亡
                        RequestDead();
                    }
                }
                else
                {
                    if (false == _depositing)
                    {
                        if (false == _waitingReliveInStageRe)
                        {
                            // 增加倒计时
                            _countdownTimer.Increase(deltaTime);
                        }
                    }
                }
            }
        }

        #endregion
    }
}

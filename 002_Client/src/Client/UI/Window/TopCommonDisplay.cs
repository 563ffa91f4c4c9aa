/*
 * Drives the shared top bar that shows the host player's gold and diamond totals, with an add
 * button beside each and an exit button. The constructor finds the controls by fixed child names
 * and routes their clicks through a UIEventRegister to private handlers. Those handlers raise this
 * class's public events and open Lua shop screens. Show fills both labels and subscribes to the
 * host player's money-change events, Hide removes those subscriptions, and a gold increase plays
 * the tweens attached to the gold label.
 */
using System.Collections.Generic;
using Unique;
using Unique.UIEngine;
using UnityEngine;
using Lua;
using LuaInterface;
using Client.LuaDelegate;

namespace Client.UI.Window
{
    public class TopCommonDisplay
    {
        public TopCommonDisplay(Transform transform)
        {
            _register = new UIEventRegister();
            _goldAddTweens = new List<UITweener>();

            _transform = transform;
            // Gold and Diamond are sibling containers with the same inner layout, so the same
            // "Label" and "AddBtn" names are looked up under each.
            Transform goldTransform = transform.DeepFindEx(_gold);
            _goldLabel = Unique.UIEngine.UITools.InitLabel(_numLabel, goldTransform, true, true);
            Transform diamondTransform = transform.DeepFindEx(_diamond);
            _diamondLabel = Unique.UIEngine.UITools.InitLabel(_numLabel, diamondTransform, true, true);

            UIButton goldAddButton = Unique.UIEngine.UITools.InitButton(_addButton, goldTransform, true);
            if (null != goldAddButton)
            {
                _register.onClick(goldAddButton, _OnClickAddGoldButton);
            }
            UIButton diamondAddButton = Unique.UIEngine.UITools.InitButton(_addButton, diamondTransform, true);
            if (null != diamondAddButton)
            {
                _register.onClick(diamondAddButton, _OnClickAddDiamondButton);
            }
            Transform exitTransform = transform.DeepFindEx(_exitButton);
            if (null != exitTransform)
            {
                _register.onClick(exitTransform, _OnClickExitButton);
            }

            _goldAddTweens.Clear();
            if (null != _goldLabel)
            {
                // Every tweener on the gold label is gathered and disabled, so it stays still
                // until PlayGoldAddTween starts it.
                _goldLabel.GetComponents<UITweener>(_goldAddTweens);

                for (int i = 0; i < _goldAddTweens.Count; ++i)
                {
                    UITweener tween = _goldAddTweens[i];
                    if (null != tween)
                    {
                        tween.SetEnabledEx(false);
                    }
                }
            }
        }

        /// <summary>
        /// These events let an owner react to clicks and shop switches; they are raised only from
        /// the click handlers below.
        /// </summary>
        public delegate void OnClickExitButton();
        public event OnClickExitButton onClickExitButton;
        public delegate void OnClickAddGoldButton();
        public event OnClickAddGoldButton onClickAddGoldButton;
        public delegate void OnClickAddDiamondButton();
        public event OnClickAddDiamondButton onClickAddDiamondButton;
        public delegate void OnSwitchedToAlchemy();
        public event OnSwitchedToAlchemy onSwitchedToAlchemy;
        public delegate void OnSwitchedToChargeVip();
        public event OnSwitchedToChargeVip onSwitchedToChargeVip;

        public void Show()
        {
            // Labels take the current totals here rather than in the constructor, so each Show
            // displays fresh values. Each Show should be matched by a Hide to keep one
            // subscription per event.
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (hostPlayerInfo != null)
            {
                string moneyGold = Client.Stock.EquipStatTools.CommonValueToString(hostPlayerInfo.MoneyGold);
                _goldLabel.SetTextEx(moneyGold);

                string moneyDiamond = Client.Stock.EquipStatTools.CommonValueToString(hostPlayerInfo.MoneyDiamond);
                _diamondLabel.SetTextEx(moneyDiamond);

                hostPlayerInfo.OnMoneyGoldChanged += _OnMoneyGoldChanged;
                hostPlayerInfo.OnMoneyDiamondChanged += _OnMoneyDiamondChanged;
            }
        }

        public void Hide()
        {
            HostPlayerInfo hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (hostPlayerInfo != null)
            {
                hostPlayerInfo.OnMoneyGoldChanged -= _OnMoneyGoldChanged;
                hostPlayerInfo.OnMoneyDiamondChanged -= _OnMoneyDiamondChanged;
            }
        }

        /// <summary>
        /// Drops only the label references; the event subscriptions are left to Hide.
        /// </summary>
        public void Clear()
        {
            _goldLabel = null;
            _diamondLabel = null;
        }

        public void PlayGoldAddTween()
        {
            for (int i = 0; i < _goldAddTweens.Count; ++i)
            {
                UITweener tween = _goldAddTweens[i];
                tween.PlayForwardEx();
            }            
        }

        private void _OnClickExitButton(GameObject go)
        {
            // The exit event fires only when the click reports a GameObject.
            if (null != go)
            {
                if (null != onClickExitButton)
                {
                    onClickExitButton();
                }
            }
        }

        private void _OnClickAddGoldButton(GameObject go)
        {
            // Subscribers hear about the click before the lock check, so they are told even when
            // the shop stays closed.
            if (null != onClickAddGoldButton)
            {
                onClickAddGoldButton();
            }

            // When the quick-buy system is locked, the unlock tip is shown instead and no Lua
            // screen is opened.
            if (SystemUnlock.CheckSystemLocked(UILockDefine.SHOP_STONE_QUICKBUY, true))
            {
                SystemUnlock.ShowUIFuncTipController(UILockDefine.SHOP_STONE_QUICKBUY);
                return;
            }

            //切到炼金
            LuaFunction LoadCshopLuaFun = LuaManager.Instance.GetLuaFunction("LoadCshopLua");
            // The loader is called with the module path, and its result must be a table whose Show
            // opens the alchemy screen. The stone buy window is then opened through CshopLua.
            LuaResult loadResult = LoadCshopLuaFun.CallFunc("package.loaded.AlchemytLua");
            LuaTable alchemytLuaTable = loadResult.GetObject() as LuaTable;
            LuaFunction showFun = alchemytLuaTable["Show"] as LuaFunction;
            showFun.CallAction();

            //打开金币购买界面
            LuaTable cshopLuaTable = LuaManager.Instance.GetLuaTable("CshopLua");
            if (null != cshopLuaTable)
            {
                LuaFunction IsBuyStoneFun = cshopLuaTable["GotoBuyWindowForDiamondOrStone"] as LuaFunction;
                if (null != IsBuyStoneFun)
                {
                    IsBuyStoneFun.CallAction("AddNewStone", true);
                }
            }

            //事件
            if (null != onSwitchedToAlchemy)
            {
                onSwitchedToAlchemy();
            }
        }

        private void _OnClickAddDiamondButton(GameObject go)
        {
            if (null != onClickAddDiamondButton)
            {
                onClickAddDiamondButton();
            }

            LuaTable cshopController = LuaManager.Instance.GetLuaTable("CshopLua");
            if (null != cshopController)
            {
                LuaFunction showFunc = cshopController["Show"] as LuaFunction;
                if (null != showFunc)
                {
                    // Show is called with "ChargeDiamond" and is expected to return the shop
                    // window table. ShowAndSwitchLabel takes that table as its first argument, in
                    // the Lua colon-call form, and onSwitchedToChargeVip fires only when a table
                    // came back.
                    LuaResult rslt = showFunc.CallFunc("ChargeDiamond");
                    LuaTable cshopWindow = rslt.GetObject() as LuaTable;
                    if (null != cshopWindow)
                    {
                        showFunc = cshopWindow["ShowAndSwitchLabel"] as LuaFunction;
                        showFunc.CallAction(cshopWindow, true);

                        if(null != onSwitchedToChargeVip)
                        {
                            onSwitchedToChargeVip();
                        }
                    }
                }
            }
        }

        private void _OnMoneyGoldChanged(HostPlayerInfo hostPlayerInfo,long oldGold)
        {
            string moneyGold = Client.Stock.EquipStatTools.CommonValueToString(hostPlayerInfo.MoneyGold);
            _goldLabel.SetTextEx(moneyGold);

            // Only a rise animates. With oldGold 100 and a new MoneyGold of 150 the tweens play,
            // while a drop to 80 just updates the label.
            if (hostPlayerInfo.MoneyGold > oldGold)
            {
                PlayGoldAddTween();
            }
        }

        /// <summary>
        /// Diamond changes update the text only; there is no diamond tween.
        /// </summary>
        private void _OnMoneyDiamondChanged(HostPlayerInfo hostPlayerInfo)
        {
            string moneyDiamond = Client.Stock.EquipStatTools.CommonValueToString(hostPlayerInfo.MoneyDiamond);
            _diamondLabel.SetTextEx(moneyDiamond);
        }

        public Transform GetTransform()
        {
            return _transform;
        }

        private readonly UIEventRegister _register;

        private UILabel _goldLabel;
        private UILabel _diamondLabel;

        private readonly List<UITweener> _goldAddTweens;
        private readonly Transform _transform;

        private static readonly string _exitButton = "OtherBtn";
        private static readonly string _gold = "Gold";
        private static readonly string _diamond = "Diamond";
        private static readonly string _numLabel = "Label";
        private static readonly string _addButton = "AddBtn";
    }
}

/*
 * Mask window whose behaviour depends on UIMask.MaskMode at the moment it is shown. In Common mode
 * the transparent panel appears at once and Tick advances a timer. After _lastTime seconds the
 * bright loading panel and the hint area switch on, so waits shorter than that only show the
 * transparent panel. In InBattle mode both panels stay off and the hint area shows immediately at
 * the battle position. _init ignores repeated shows until a hide resets all panels and flags.
 */
using System;
using UnityEngine;
using Client.UI.Controller;
using Metadata;
using Unique;
using Unique.UIEngine;
using Unique.Web;
using Object = UnityEngine.Object;

namespace Client.UI.Window
{
    public class UIMaskWindow : UIWindow<UIMaskWindow, UIMaskController>
    {
        #region 资源定义
        [UILayout]
        public static class Layout
        {
            public static readonly string PanelTrans = "PanelTrans";               //整个遮罩区域
            public static readonly string PanelMask = "PanelLoad";               //明亮加载界面

            public static readonly string LabelHint = "LabelHint";              //加载提示文本
            public static readonly string LabelPanel = "LabelPosition";          //提示文字所在区域
            public static readonly string LabelPosition1 = "LabelPosition1";        //非战斗提示文字位置
            public static readonly string LabelPosition2 = "LabelPosition2";       //战斗提示文字位置
        }

        #endregion

        #region 数据字段

        /// <summary>
        /// Set on show and cleared on hide, so a second show without a hide neither restarts the
        /// timer nor moves the label.
        /// </summary>
        private bool _init;
        /// <summary>
        /// True while the Common delay is still running. Tick stops checking once the panels have
        /// been turned on.
        /// </summary>
        private bool _working;
        /// <summary>
        /// Delay before the loading panel appears: 0.5 seconds unless changed.
        /// </summary>
        private float _lastTime;
        private Counter _timer;
        #endregion

        #region Control字段

        private UILabel _labelHint;              //加载提示文本

        private Transform _panelMask;               //明亮加载界面
        private UIPanel _panelTrans;               //整个遮罩区域
        private Transform _labelPanel;             //提示文字所在区域

        private Transform _labelPosition1;         //非战斗提示文字位置
        private Transform _labelPosition2;         //战斗提示文字位置

        #endregion


        public UIMaskWindow()
        {
            _lastTime = 0.5f;
            // The timer starts with an infinite limit. _OnShowImpl redefines it to _lastTime and
            // resets it before use.
            _timer = new Counter(float.PositiveInfinity);
        }


        public void SetLabel(string content)
        {
            if (_labelHint != null)
            {
                _labelHint.gameObject.SetActive(true);
                // The label is activated on every call, so it stays visible even if it had been
                // hidden.
                _labelHint.SetTextEx(content);
            }
        }


        public void Tick(float deltaTime)
        {
            #region 共有功能
            if (UIMask.MaskMode == MaskModeEnum.Common)
            {
                if (_working)
                {
                    if (_timer.IsExceed())
                    {
                        _labelPanel.gameObject.SetActiveEx(true);
                        _panelMask.gameObject.SetActiveEx(true);
                        _working = false;
                    }
                    else
                    {
                        // Dividing by Time.timeScale counts unscaled time. For example, a 0.01
                        // delta at timeScale 0.5 adds 0.02, so slow motion does not stretch the
                        // delay.
                        _timer.Increase(deltaTime / Time.timeScale);
                    }
                }
            }
            #endregion

            #region 战斗功能
            else if (UIMask.MaskMode == MaskModeEnum.InBattle)
            {
            }
            #endregion
        }

        protected override void _InitialiseImpl()
        {
            #region 获取控件

            _panelMask = _transform.DeepFindEx(Layout.PanelMask);
            _panelTrans = _GetControlByResourceID<UIPanel>(Layout.PanelTrans);

            _labelHint = _GetControlByResourceID<UILabel>(Layout.LabelHint);
            _labelPanel = _transform.DeepFindEx(Layout.LabelPanel);

            _labelPosition1 = _transform.DeepFindEx(Layout.LabelPosition1);
            _labelPosition2 = _transform.DeepFindEx(Layout.LabelPosition2);

            #endregion

            // Both start hidden, so only the transparent panel can appear before the first delay
            // has passed.
            if (_panelMask != null)
                _panelMask.SetActiveEx(false);
            if (_labelPanel != null)
                _labelPanel.SetActiveEx(false);
        }

        protected override void _DisposeImpl()
        {


        }

        protected override void _OnShowImpl()
        {
            if (!_init)
            {
                _timer.Redefine(_lastTime);
                _timer.Reset();
                _working = true;
                _init = true;
                if (UIMask.MaskMode == MaskModeEnum.Common)
                {
                    _panelTrans.SetActiveEx(true);
                    _panelMask.SetActiveEx(false);
                    _labelPanel.localPosition = _labelPosition1.localPosition;
                }
                else if (UIMask.MaskMode == MaskModeEnum.InBattle)
                {

                    _panelTrans.SetActiveEx(false);
                    _panelMask.SetActiveEx(false);
                    // _working is still set above, but Tick does nothing in InBattle mode, so the
                    // timer never advances here.
                    _labelPanel.SetActiveEx(true);
                    _labelPanel.localPosition = _labelPosition2.localPosition;
                }
            }
        }

        protected override void _OnHideImpl()
        {
            if (_init)
            {
                _labelPanel.SetActiveEx(false);
                _panelMask.SetActiveEx(false);
                _panelTrans.SetActiveEx(false);
                _working = false;
                _init = false;
            }
        }

        public override Type LayoutType
        {
            get { return typeof(Layout); }
        }

    }
}

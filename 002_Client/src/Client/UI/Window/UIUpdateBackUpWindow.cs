/*
 * Backup update screen component. Initialize stores a root object and resolves five labels, two
 * progress sliders and a health advice object under it, using paths built from LanguageKey
 * entries; labels start empty and sliders at 0. The setters then write text or slider values
 * through SetTextEx and SetValueEx, and visibility is toggled on the root or on single parts.
 * Lookups skip missing children, leaving that field as it was.
 */
using System;
using UnityEngine;
using Client.UI.Controller;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
    public class UIUpdateBackUpWindow : MonoBehaviour
    {
        /// <summary>
        /// Root given to Initialize; Show, Hide, Dispose and ShowHealthAdvice act on it.
        /// </summary>
        private GameObject _gameObject = null;

        private UILabel _labelVersion = null;

        private UILabel _labelServerHttp = null;

        private UILabel _labelExplain = null;

        private UILabel _labelProgressTop = null;

        private UILabel _labelProgressBottom = null;

        private UISlider _sliderProgressTop = null;

        private UISlider _sliderProgressBottom = null;

        private GameObject _healthAdvice = null;
        
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="go">游戏对象</param>
        public void Initialize(GameObject go)
        {
            _gameObject = go;
            _InitialiseImpl();
        }

        public void ShowHealthAdvice()
        {
            // The root is activated too, so showing the health advice makes the whole window
            // visible even after Hide.
            _healthAdvice.SetActiveEx(true);
            _gameObject.SetActiveEx(true);
        }

        public void HideHealthAdvice()
        {
            // Only the advice object is deactivated; the root keeps its current state.
            _healthAdvice.SetActiveEx(false);
        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        public void Show()
        {
            _gameObject.SetActiveEx(true);
        }

        /// <summary>
        /// 隐藏窗口
        /// </summary>
        public void Hide()
        {
            _gameObject.SetActiveEx(false);
        }

        /// <summary>
        /// 清理
        /// </summary>
        public void Dispose()
        {
            // The backup controller adds this component to the root it passes in, so in that setup
            // destroying the root removes this component as well.
            if (null != _gameObject)
            {
                UnityEngine.Object.Destroy(_gameObject);
                _gameObject = null;
            }

        }
        /// <summary>
        /// 设置服务器
        /// </summary>
        /// <param name="serverHttp">serverHttp</param>
        public void SetServerHttp(string serverHttp)
        {
            // Unlike SetSliderBottomVisible, the setters do not check their field for null before
            // the call.
            _labelServerHttp.SetTextEx(serverHttp);
        }

        /// <summary>
        /// 设置版本
        /// </summary>
        /// <param name="version">version</param>
        public void SetVersion(string version)
        {
            _labelVersion.SetTextEx(version);
        }

        /// <summary>
        /// 设置下载说明
        /// </summary>
        /// <param name="info">info</param>
        public void SetExplain(string info)
        {
            _labelExplain.SetTextEx(info);
        }

        /// <summary>
        /// 设置上行进度提示
        /// </summary>
        /// <param name="info">info</param>
        public void SetPorogressLabelTop(string info)
        {
            _labelProgressTop.SetTextEx(info);
        }

        /// <summary>
        /// 设置下行进度提示
        /// </summary>
        /// <param name="info">info</param>
        public void SetPorogressLabelBottom(string info)
        {
            _labelProgressBottom.SetTextEx(info);
        }

        /// <summary>
        /// 设置上进度条
        /// </summary>
        /// <param name="value">value</param>
        public void SetSliderTop(float value)
        {
            _sliderProgressTop.SetValueEx(value);
        }

        /// <summary>
        /// 设置下进度条
        /// </summary>
        /// <param name="value">value</param>
        public void SetSliderBottom(float value)
        {
            _sliderProgressBottom.SetValueEx(value);
        }

        /// <summary>
        /// 设置下进度条可见性
        /// </summary>
        /// <param name="vis"></param>
        public void SetSliderBottomVisible(bool vis)
        {
            // With no bottom slider found at init, this does nothing.
            if (_sliderProgressBottom != null)
            {
                _sliderProgressBottom.SetActiveEx(vis);

                // The slider's parent is toggled as well, so the object holding the slider shows
                // and hides with it; a slider with no parent is toggled alone.
                var parent = _sliderProgressBottom.transform.parent;
                if (null != parent)
                {
                    parent.SetActiveEx(vis);
                }
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void _InitialiseImpl()
        {
            // Lookups are relative to the root, so Initialize must have stored it before this
            // runs.
            _InitLabel(ref _labelVersion,AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_LABEL_VERSION));
            _InitLabel(ref _labelServerHttp, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_LABEL_SERVERHTTP));
            _InitLabel(ref _labelExplain, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_LABEL_EXPLAIN));
            _InitLabel(ref _labelProgressTop, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_LABEL_PROGRESSTOP));
            _InitLabel(ref _labelProgressBottom, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_LABEL_PROGRESSBOTTOM));
            _InitSlider(ref _sliderProgressTop, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_SLIDER_PROGRESSTOP));
            _InitSlider(ref _sliderProgressBottom, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_SLIDER_PROGRESSBOTTOM));

            _InitGameObject(ref _healthAdvice, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_HEALTH_ADVICE));
        }

        /// <summary>
        /// 初始化label
        /// </summary>
        /// <param name="label">label</param>
        /// <param name="labelname">labelname</param>
        private void _InitLabel(ref UILabel label, string labelname)
        {

            if (null != _gameObject)
            {
                var trans = _gameObject.transform.Find(labelname);
                // A missing child leaves the field unchanged, which on first init means null.
                if (null != trans)
                {
                    label = (trans.GetComponent(typeof(UILabel))) as UILabel;
                    if (null != label)
                    {
                        label.text = string.Empty;
                    }

                }
            }


        }

        private void _InitSlider(ref UISlider slider, string slidername)
        {
            if (null != _gameObject)
            {
                var trans = _gameObject.transform.Find(slidername);
                if (null != trans)
                {
                    slider = (trans.GetComponent(typeof(UISlider))) as UISlider;
                    if (null != slider)
                    {
                        // Sliders start at 0, so both progress bars begin empty.
                        slider.value = 0;
                    }
                }

            }
        }

        private void _InitGameObject(ref GameObject obj, string name)
        {
            if (null != _gameObject)
            {
                var trans = _gameObject.transform.Find(name);

                // When the child is missing, obj keeps the reference it already had.
                obj = null != trans ? trans.gameObject : obj;
            }
        }
    }
}

/*
 * Progress component attached at runtime to the unpack window clone. Initialize stores the root,
 * finds its TextLabel, NumLabel and Slider children, blanks the labels and zeroes the slider. The
 * setters write to those controls directly, and Show and Hide toggle the whole root.
 */
using System;
using UnityEngine;
using Client.UI.Controller;
using Metadata;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
    public class UIUnpackWindow : MonoBehaviour
    {
        GameObject _gameObject;

        UILabel _textLabel;
        UILabel _numLabel;

        UISlider _progressBarSlider;

        /// <summary>
        /// Must be called before any other method, since every setter and Show/Hide use the fields
        /// set here.
        /// </summary>
        public void Initialize(GameObject go)
        {
            _gameObject = go;
            _InitialiseImpl();
        }
        public void Show()
        {
            _gameObject.SetActiveEx(true);
        }

        public void Hide()
        {
            _gameObject.SetActiveEx(false);
        }

        /// <summary>
        /// Destroying the root also destroys this component, because it is attached to that same
        /// object.
        /// </summary>
        public void Dispose()
        {
            if (null != _gameObject)
            {
                UnityEngine.Object.Destroy(_gameObject);
                _gameObject = null;
            }
        }

        /// <summary>
        /// Relies on Initialize having found a NumLabel child.
        /// </summary>
        public void SetPNumLabel(string info)
        {
            _numLabel.SetTextEx(info);
        }
        public void SetTextLabel(string info)
        {
            _textLabel.SetTextEx(info);
        }
        public void SetSliderValue(float value)
        {
            _progressBarSlider.SetValueEx(value);
        }

        public void SetSliderVisible(bool vis)
        {
            if (_progressBarSlider != null)
            {
                _progressBarSlider.SetActiveEx(vis);
                // The slider's parent is toggled too, unless it is the window root, so its layout
                // grid does not keep reserving space for the slider.
                if (_progressBarSlider.transform.parent.gameObject != _gameObject)
                    _progressBarSlider.transform.parent.SetActiveEx(vis);//需屏蔽Grid
            }
        }

        #region Inner
        void _InitialiseImpl()
        {
            _InitLabel(ref _textLabel, "TextLabel");
            _InitLabel(ref _numLabel, "NumLabel");
            _InitSlider(ref _progressBarSlider, "Slider");
        }

        void _InitLabel(ref UILabel label, string labelname)
        {
            if (null != _gameObject)
            {
                // Transform.Find with a plain name searches direct children only, so the labels
                // must sit right under the root.
                label = _gameObject.transform.Find(labelname).GetComponent(typeof(UILabel)) as UILabel;
                if (null != label)
                    label.text = string.Empty;
            }
        }
        void _InitSlider(ref UISlider slider, string slidername)
        {
            if (null != _gameObject)
            {
                // Starting the slider at 0 shows an empty bar until SetSliderValue is called.
                slider = _gameObject.transform.Find(slidername).GetComponent(typeof(UISlider)) as UISlider;
                if (null != slider)
                    slider.value = 0.0f;
            }
        }
        /// <summary>
        /// Uses the same direct-child lookup and returns the child's GameObject.
        /// </summary>
        void _InitGameObject(ref GameObject obj, string name)
        {
            if (null != _gameObject)
            {
                obj = _gameObject.transform.Find(name).gameObject;
            }
        }
        #endregion
    }
}

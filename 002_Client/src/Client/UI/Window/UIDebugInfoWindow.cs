/*
 * Component behind the debug overlay's two text labels: a debug message and a server address.
 * Initialize binds it to its root object and finds the labels by path under that object's name.
 * Show and Hide toggle the root's active state, and Dispose destroys the root. Both setters write
 * through _SetLabel, so a missing label is skipped and null text becomes empty.
 */
namespace Client.UI.Window
{
    using System;
    using Unique;
    using UnityEngine;

    public class UIDebugInfoWindow : MonoBehaviour
    {

        public GameObject _windowGO;
        private UILabel _labelDebugInfo;
        private UILabel _labelServerHttp;

        /// <summary>
        /// These child paths begin with a slash, so appending one to the root object's name forms a
        /// hierarchy path for GameObject.Find.
        /// </summary>
        private static readonly string _labelDebugLabelName;
        private static readonly string _labelServerLabelName;


        static UIDebugInfoWindow()
        {
            _labelDebugLabelName = "/LabelDebugInfo";
            _labelServerLabelName = "/LabelDebugServer_Http";
        }

        public void Initialize(GameObject go)
        {
            if (null == go)
            {
                return;
            }
            this._windowGO = go;

            // Labels are looked up only while the debug label is unbound, so repeated Initialize
            // calls reuse them. The debug text is cleared either way.
            if (null == _labelDebugInfo)
            {
                _InitialiseImpl();
            }

            if (null != _labelDebugInfo)
                _labelDebugInfo.text = string.Empty;
        }

        public void Show()
        {
            if (_windowGO != null)
            {
                _windowGO.SetActive(true);
                global::Console.WriteLine("{0} window is show!", _windowGO.name);
            }
            else
            {
                this._WriteError(string.Format("Show Window! {0} is null", name));
            }
        }

        public void Hide()
        {
            if (_windowGO != null)
            {
                _windowGO.SetActive(false);
                global::Console.WriteLine("{0} window is hide!", _windowGO.name);
            }
            else
            {
                this._WriteError(string.Format("Hide Window! {0} is null", name));
            }
        }

        public void Dispose()
        {
            if (_windowGO != null)
            {
                GameObject.Destroy(_windowGO);
                _windowGO = null;
                // Clearing the debug label makes the next Initialize look the labels up again
                // under the new root.
                _labelDebugInfo = null;
            }
        }

        public void SetDebugInfo(string info)
        {
            _SetLabel(_labelDebugInfo, info);
        }

        public void SetServerHttp(string serverHttp)
        {
            _SetLabel(_labelServerHttp, serverHttp);
        }

        private void _SetLabel(UILabel label, string info)
        {
            if (null != label)
            {
                if (!string.IsNullOrEmpty(info))
                {
                    label.text = info;
                }
                else
                {
                    label.text = string.Empty;
                }
            }
        }

        private void _InitialiseImpl()
        {

            InitLabel(ref _labelDebugInfo, _labelDebugLabelName);
            InitLabel(ref _labelServerHttp, _labelServerLabelName);
        }


        private void InitLabel(ref UILabel label, string labelname)
        {

            // A path such as DebugInfoWindow/LabelDebugInfo is searched through the hierarchy, so
            // the root's name must match the scene. If nothing is found, the label is left
            // unchanged.
            GameObject labelname_go = GameObject.Find(_windowGO.name + labelname);
            if (null == labelname_go)
            {
                this._WriteError(string.Format("can not find {0} !", labelname));
                return;
            }

            label = labelname_go.GetComponentEx(typeof(UILabel)) as UILabel;

            if (null == label)
            {
                this._WriteError(string.Format("InitLabel fail! {0}", labelname));
            }
        }

        private void _WriteError(string str)
        {
        }
    }
}

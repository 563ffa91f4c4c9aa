using System;
using UnityEngine;
using Unique;

namespace Unique.UIEngine
{
    /// <summary>
    /// Index of a window's controls, named by resource id, under root.
    /// </summary>
    [Serializable]
    public class UIManifest
    {
        /// <summary>The window's root object; the window sets it when it starts.</summary>
        public GameObject root;

        /// <summary>Turns a text key into the text shown; null leaves the label as it is.</summary>
        public Func<string, string> tHandler;

        /// <summary>One control of the window: its resource id, object, path and text key.</summary>
        [Serializable]
        public class UIControl
        {
            public string ResourceID;
            public GameObject ObjectRef;
            public string FullPathName;
            public string I18NKey;
        }

        public static bool LimitMemoryMode;
        public LayerMask layers;
        public UIControl[] controls;
        public SubUIManifest subManifest;
        public UIPlaySoundEx[] uiPlaySounds;
        public Int16[] ComponentKeys;
        public Component[] Components;

        /// <summary>
        /// The control named resourceID under root with a component T; deep searches the whole
        /// tree, otherwise the direct children only. Null if there is none.
        /// </summary>
        public T GetByResourceID<T>(string resourceID, bool deep) where T : Component
        {
            if (root == null || string.IsNullOrEmpty(resourceID))
            {
                return null;
            }
            Transform found = deep ? root.transform.DeepFindEx(resourceID) : root.transform.Find(resourceID);
            return found == null ? null : found.GetComponent<T>();
        }

        /// <summary>
        /// Each label under root whose text is a key the handler knows shows the handler's text.
        /// </summary>
        public void TranslateI18N()
        {
            if (root == null || tHandler == null)
            {
                return;
            }
            foreach (UILabel label in root.GetComponentsInChildren<UILabel>(true))
            {
                string text = string.IsNullOrEmpty(label.text) ? null : tHandler(label.text);
                if (text != null)
                {
                    label.text = text;
                }
            }
        }
    }
}

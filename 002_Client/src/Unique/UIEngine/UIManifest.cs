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

        private bool _idle;

        /// <summary>While not at work, the lookups by type name answer null.</summary>
        public void SetWork(bool work)
        {
            _idle = !work;
        }

        /// <summary>The control named resourceID under root, as its component of the named type.</summary>
        public Component GetByResourceID(string resourceID, string typeName, bool deep)
        {
            Transform found = GetByResourceID<Transform>(resourceID, deep);
            return _Component(found, typeName);
        }

        /// <summary>The control named resourceID anywhere below parent, as its component of the named type.</summary>
        public Component DeepFindByResourceID(Transform parent, string resourceID, string typeName)
        {
            return parent == null ? null : _Component(parent.DeepFindEx(resourceID), typeName);
        }

        /// <summary>The component stored under key (ComponentKeys and Components run in step), or its sibling of the named type.</summary>
        public Component GetByComponentKey(Int16 key, string typeName, string typeNamespace)
        {
            if (_idle || ComponentKeys == null || Components == null)
            {
                return null;
            }
            int index = Array.IndexOf(ComponentKeys, key);
            if (index < 0 || index >= Components.Length || Components[index] == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(typeName))
            {
                return Components[index];
            }
            return Components[index].GetComponent(string.IsNullOrEmpty(typeNamespace) ? typeName : typeNamespace + "." + typeName);
        }

        Component _Component(Transform found, string typeName)
        {
            if (_idle || found == null)
            {
                return null;
            }
            return string.IsNullOrEmpty(typeName) ? found : found.GetComponent(typeName);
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

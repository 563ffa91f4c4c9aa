/*
 * Holds one shared instance, built by the static constructor, that merges any number of
 * IIgnoreAxisRegionChecker plugins into one. CheckIgnoreAxisRegion asks the non-null plugins in
 * list order, stops at the first one that claims the touch position, and returns false for an
 * empty list.
 */
using System.Collections.Generic;
using UnityEngine;
using static Unique.VirtualJoystick;

namespace Client.UI.Window
{
    public class ClientSkillButtonMask : IIgnoreAxisRegionChecker
    {
        static ClientSkillButtonMask _instance;

        public List<IIgnoreAxisRegionChecker> plugins;
        protected ClientSkillButtonMask()
        {
            plugins = new List<IIgnoreAxisRegionChecker>();
        }

        static ClientSkillButtonMask()
        {
            _instance = new ClientSkillButtonMask();
        }

        public static ClientSkillButtonMask Instance
        {
            get { return _instance; }
        }

        public bool CheckIgnoreAxisRegion(Vector2 touchPosition)
        {
            for (int i = 0; i < plugins.Count; ++i)
            {
                var p = plugins[i];
                if (p != null && p.CheckIgnoreAxisRegion(touchPosition))
                    return true;
            }
            return false;
        }
    }
}

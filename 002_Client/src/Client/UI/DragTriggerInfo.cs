/*
 * Holds a widget involved in a drag, together with an arbitrary data object and an integer trigger
 * flag, and formats all three as text.
 */
using UnityEngine;

namespace Client.UI
{
    public class DragTriggerInfo
    {
        public object data;
        public UIWidget widget;
        public int triggerFlag;

        public DragTriggerInfo(UIWidget widget_)
        {
            widget = widget_;
        }

		public override string ToString ()
		{
			return string.Format ("[DragTriggerInfo: data={0}, widget={1}, triggerFlag={2}]", data, widget, triggerFlag);
		}
    }
}

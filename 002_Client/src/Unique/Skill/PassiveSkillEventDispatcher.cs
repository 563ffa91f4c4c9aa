using System;
using UnityEngine;
using System.Collections.Generic;

namespace Unique.Skill
{
	/// <summary>
	/// Global singleton that forwards passive-skill events to its registered listeners in
	/// registration order.
	/// </summary>
	public class PassiveSkillEventDispatcher
	{
		public static PassiveSkillEventDispatcher Instance = new PassiveSkillEventDispatcher();

		private List<IPassiveSkillEventListener> _listenerList = new List<IPassiveSkillEventListener>();

		public void DispatchPassiveSkillEvent(PassiveSkillEvent passiveSkillEvent)
		{
			// The list is read by index on every pass, so a listener that unregisters during
			// dispatch can cause the next listener to be skipped.
			for (int i = 0; i < _listenerList.Count; i++)
			{
				IPassiveSkillEventListener listener = _listenerList[i];
				if (listener != null)
				{
					listener.OnPassiveSkillEvent(passiveSkillEvent);
				}
			}
		}

		/// <summary>
		/// Duplicate registrations are ignored, so each listener receives each event at most once.
		/// </summary>
		public void Register(IPassiveSkillEventListener listener)
		{
			if (!_listenerList.Contains(listener))
			{
				_listenerList.Add(listener);
			}
		}

		public void Unregister(IPassiveSkillEventListener listener)
		{
			if (_listenerList.Contains(listener))
			{
				_listenerList.Remove(listener);
			}
		}
	}
}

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
			// A snapshot is read by index, so a listener that unregisters during
			// dispatch does not cause the next listener to be skipped.
			List<IPassiveSkillEventListener> snapshot = new List<IPassiveSkillEventListener>(_listenerList);
			for (int i = 0; i < snapshot.Count; i++)
			{
				IPassiveSkillEventListener listener = snapshot[i];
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

/*
 * Two receiver selectors each pick one receiver from candidates passed in one at a time. Call
 * Reset, then CheckSelect for each candidate with its priority, then read GetSelectedReceiver,
 * which stays null if no candidate qualified. Both rank by priority first, and the lower number
 * wins. Ties go to the nearest receiver, or to the one at the smallest horizontal angle from
 * Direction.
 */
using System;
using UnityEngine;

namespace Unique.Skill
{
	public class NearestSkillReceiverSelector : ISkillReceiverSelector
	{
		private Int32 _priority;
		private Single _nearestDistance;
		private ISkillReceiver _receiver;

		public NearestSkillReceiverSelector()
		{
			_nearestDistance = Single.MaxValue;
		}

		public void Reset()
		{
			// The constructor leaves _priority at 0, while Reset raises it to Level9, so Reset
			// should start every selection pass.
			_priority = (Int32)SkillReceiverSelectorPriorityLevel.Level9;
			_nearestDistance = Single.MaxValue;
			_receiver = null;
		}

		public void CheckSelect(ISkillCaster caster, ISkillReceiver receiver, Int32 priority = 0)
		{
			// A lower priority number always replaces the current pick, whatever its distance. At
			// equal priority the smaller squared distance wins, and an exact tie keeps the earlier
			// receiver.
			if (priority < _priority)
			{
				Single sqrdistance = (caster.GetSkillParticipantPosition()-receiver.GetSkillParticipantPosition()).sqrMagnitude;
				_priority = priority;
				_nearestDistance = sqrdistance;
				_receiver = receiver;
			}
			else if (priority == _priority)
			{
				Single sqrdistance = (caster.GetSkillParticipantPosition()-receiver.GetSkillParticipantPosition()).sqrMagnitude;
				if (sqrdistance < _nearestDistance)
				{
					_nearestDistance = sqrdistance;
					_receiver = receiver;
				}
			}
		}

		public ISkillReceiver GetSelectedReceiver()
		{
			return _receiver;
		}
	}

	public class MinAngleSkillReceiverSelector : ISkillReceiverSelector
	{
		private Int32 _priority;
		private Single _maxCos;
		private ISkillReceiver _receiver;

		public MinAngleSkillReceiverSelector()
		{
			_maxCos = -1;
		}

		public void Reset()
		{
			_priority = (Int32)SkillReceiverSelectorPriorityLevel.Level9;
			_maxCos = -1;
			_receiver = null;
		}

		public void CheckSelect(ISkillCaster caster, ISkillReceiver receiver, Int32 priority = 0)
		{
			if (priority < _priority)
			{
				Vector3 toReceiverDir = receiver.GetSkillParticipantPosition()-caster.GetSkillParticipantPosition();
				// Height is dropped so only the horizontal angle counts, and the dot product is
				// that angle's cosine when Direction is unit length. Example: with Direction
				// (0,0,1), an offset of (1,0,1) scores about 0.707, while (0,5,3) flattens to
				// (0,0,1), scores 1 and wins. A receiver straight above the caster flattens to
				// zero and scores 0.
				toReceiverDir.y = 0;
				toReceiverDir.Normalize();
				Single maxcos = Vector3.Dot(Direction, toReceiverDir);
				_priority = priority;
				_maxCos = maxcos;
				_receiver = receiver;
			}
			else if (priority == _priority)
			{
				Vector3 toReceiverDir = receiver.GetSkillParticipantPosition()-caster.GetSkillParticipantPosition();
				toReceiverDir.y = 0;
				toReceiverDir.Normalize();
				Single cos = Vector3.Dot(Direction, toReceiverDir);
				if (cos > _maxCos)
				{
					_maxCos = cos;
					_receiver = receiver;
				}
			}
		}

		public ISkillReceiver GetSelectedReceiver()
		{
			return _receiver;
		}

		public Single GetMaxCos()
		{
			return _maxCos;
		}

		public Vector3 Direction
		{
			get;
			set;
		}
	}
}

/*
 * Data for a summon effect: an NPC id, an AbsoluteSpace flag, and a position and direction. SameTo
 * adds these four fields to the base comparison, with the vectors checked by Unity's approximate
 * Vector3 inequality.
 */
using UnityEngine;

namespace Unique.Skill
{
	public class SummonEffectData : EffectData
	{
		public AttributeValueInt32		NPCID;
		public AttributeValueBool		AbsoluteSpace;
		public Vector3					Position;
		public Vector3					Direction;

		public SummonEffectData()
			: base(EffectType.Summon)
		{
			NPCID = 0;
			AbsoluteSpace = false;
			Position = Vector3.zero;
			Direction = Vector3.forward;
		}

		public override bool SameTo(EffectData effectdata)
		{
			if(!base.SameTo(effectdata))
				return false;

			SummonEffectData data = effectdata as SummonEffectData;

			if (	NPCID	!= data.NPCID
				||	AbsoluteSpace	!= data.AbsoluteSpace
				||	Position	!= data.Position
				||	Direction	!= data.Direction
			)
			return false;

			return true;
		}
	}
}

/*
 * Settings for sub-caster effects: spawn position, direction, count and angular spread, flight and
 * trail parameters, and two effect lists, each with its own area shape, one for ticks and one
 * final. Both constructors give identical defaults. The lists hold EffectData that may themselves
 * be sub-caster data, which SameTo compares recursively. PassiveSkill dispatches the SubCaster
 * type with a null receiver and skips ChargeSubCaster and LoopSubCaster entirely.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace Unique.Skill
{
	public class SubCasterEffectData : EffectData
	{
		public Vector3					Position;
		public Vector3					Direction;
		public AttributeValueFloat		Scale;
		public AttributeValueFloat		AngleRange;
		public AttributeValueBool		RandomAngle;
		public AttributeValueFloat      RandomEffectiveTime;		//子效果触发时间(0-1)
		public AttributeValueInt32		Count;                       //子效果个数
		public AttributeValueInt32		RequirePassiveSkill;		//子效果需要的apassive指定触发流程下的指定passiveskill id的触发状态条件
		public AttributeValueBool		ExceptRequire;
		public AttributeValueBool		RequireReceiverSkill;
		public AttributeValueBool       OnGround;                       //子效果是否是贴地面释放的（暂时没用到）
		public AttributeValueBool		CastWhenDisapper;           //子效果当做真正施法者死亡后，是否还有后续效果
		public AttributeValueBool		DetectScene;
		public AttributeValueBool		DetectCollisions;
		public AttributeValueFloat      PhysicsRadius;			//子效果半径（暂时没用到）
		/// <summary>
		/// _TrailType, _TickAreaType and _FinalAreaType hold enum values as integers; read and
		/// write them through TrailType, TickAreaType and FinalAreaType.
		/// </summary>
		private AttributeValueInt32	        _TrailType;
		public AttributeValueFloat		FlySpeed;
		public AttributeValueFloat		FlyRadius;
		public AttributeValueFloat		FlyArgA;
		public AttributeValueFloat		FlyArgB;
		public AttributeValueBool		NoAutoRotate;
		private AttributeValueInt32	        _TickAreaType;
		public AttributeValueFloat      TickAreaHeight;
		public AttributeValueFloat      TickAreaRadius;
		public AttributeValueFloat      TickAreaRange;
		public AttributeValueInt32	        _FinalAreaType;
		public AttributeValueFloat		FinalAreaHeight;
		public AttributeValueFloat		FinalAreaRadius;
		public AttributeValueFloat		FinalAreaRange;
		public List<EffectData>			TickEffectData;
		public List<EffectData>			FinalEffectData;

		/// <summary>
		/// Builds for a chosen effect type. Any type other than SubCaster and BuffSubCaster still
		/// builds the object but writes a message to standard error.
		/// </summary>
		public SubCasterEffectData(EffectType effectType)
			: base (effectType)
		{
            Position = Vector3.zero;
            Direction = Vector3.forward;
            Scale = 1.0f;
            AngleRange = 0.0f;
            RandomAngle = false;
            RandomEffectiveTime = 0;
            Count = 1;
            RequirePassiveSkill = 0;
            ExceptRequire = false;
            RequireReceiverSkill = false;
            OnGround = false;
            // CastWhenDisapper, DetectScene and DetectCollisions are the only flags that start
            // true.
            CastWhenDisapper = true;
            DetectScene = true;
            DetectCollisions = true;
            PhysicsRadius = 1;
            _TrailType = 0;
            FlySpeed = 0;
            FlyRadius = 1f;
            FlyArgA = 1f;
            FlyArgB = 1f;
            NoAutoRotate = false;
            // Both areas default to FullRound with height 2, radius 1 and range 1.
            _TickAreaType = (int)EffectAreaType.FullRound;
            TickAreaHeight = 2;
            TickAreaRadius = 1;
            TickAreaRange = 1;
            _FinalAreaType = (int)EffectAreaType.FullRound;
            FinalAreaHeight = 2;
            FinalAreaRadius = 1;
            FinalAreaRange = 1;
            TickEffectData = new List<EffectData>();
            FinalEffectData = new List<EffectData>();

			// Runs after the defaults, so for BuffSubCaster FollowReceiver replaces the 0 trail
			// set above.
			if (effectType == EffectType.BuffSubCaster)
				TrailType = FlyTrailType.FollowReceiver;
			else if (effectType != EffectType.SubCaster)
				Console.Error.WriteLine("not impl class: SubCasterEffectData, effecttype is" + effectType.ToString());
		}

        /// <summary>
        /// Uses the same defaults as the typed constructor with the type fixed to SubCaster, so a
        /// changed default has to be changed in both blocks.
        /// </summary>
        public SubCasterEffectData()
            : base(EffectType.SubCaster)
        {
            Position = Vector3.zero;
            Direction = Vector3.forward;
            Scale = 1.0f;
            AngleRange = 0.0f;
            RandomAngle = false;
            RandomEffectiveTime = 0;
            Count = 1;
            RequirePassiveSkill = 0;
            ExceptRequire = false;
            RequireReceiverSkill = false;
            OnGround = false;
            CastWhenDisapper = true;
            DetectScene = true;
            DetectCollisions = true;
            PhysicsRadius = 1;
            _TrailType = 0;
            FlySpeed = 0;
            FlyRadius = 1f;
            FlyArgA = 1f;
            FlyArgB = 1f;
            NoAutoRotate = false;
            _TickAreaType = (int)EffectAreaType.FullRound;
            TickAreaHeight = 2;
            TickAreaRadius = 1;
            TickAreaRange = 1;
            _FinalAreaType = (int)EffectAreaType.FullRound;
            FinalAreaHeight = 2;
            FinalAreaRadius = 1;
            FinalAreaRange = 1;
            TickEffectData = new List<EffectData>();
            FinalEffectData = new List<EffectData>();
        }

        /// <summary>
        /// Sorts both nested lists in place by EffectData.Compare. SameTo relies on this to line
        /// entries up before comparing them pairwise.
        /// </summary>
        public void SortEffectData()
        {
            TickEffectData.Sort(EffectData.Compare);
            FinalEffectData.Sort(EffectData.Compare);
        }

		public override bool SameTo(EffectData effectdata)
		{
			if(!base.SameTo(effectdata))
				return false;

			SubCasterEffectData data = effectdata as SubCasterEffectData;

			// Position and Direction use Unity's Vector3 inequality, which is approximate; the
			// other fields compare as attribute values. List lengths are checked here so the
			// pairwise loops below cannot run past the shorter list.
			if (	Position	!= data.Position
				||	Direction	!= data.Direction
				||	Scale	!= data.Scale
				||	AngleRange	!= data.AngleRange
				||	RandomAngle	!= data.RandomAngle
				||	RandomEffectiveTime	!= data.RandomEffectiveTime
				||	Count		!= data.Count
				||	RequirePassiveSkill	!= data.RequirePassiveSkill
				||	ExceptRequire	!= data.ExceptRequire
				||	RequireReceiverSkill	!= data.RequireReceiverSkill
				||	OnGround	!= data.OnGround
				||	CastWhenDisapper	!= data.CastWhenDisapper
				||	DetectScene	!= data.DetectScene
				||	DetectCollisions	!= data.DetectCollisions
				||	PhysicsRadius	!= data.PhysicsRadius
				||	TrailType	!= data.TrailType
				||	FlySpeed	!= data.FlySpeed
				||	FlyRadius	!= data.FlyRadius
				||	FlyArgA	!= data.FlyArgA
				||	FlyArgB	!= data.FlyArgB
				||	NoAutoRotate	!= data.NoAutoRotate
				||	TickAreaType	!= data.TickAreaType
				||	TickAreaHeight	!= data.TickAreaHeight
				||	TickAreaRadius	!= data.TickAreaRadius
				||	TickAreaRange	!= data.TickAreaRange
				||	FinalAreaType	!= data.FinalAreaType
				||	FinalAreaHeight	!= data.FinalAreaHeight
				||	FinalAreaRadius	!= data.FinalAreaRadius
				||	FinalAreaRange	!= data.FinalAreaRange
				||	TickEffectData.Count != data.TickEffectData.Count
				||	FinalEffectData.Count != data.FinalEffectData.Count
			)
			return false;

			// Sorting changes both this object and the argument. Nested entries use their own
			// virtual SameTo, so sub-caster data inside the lists is compared recursively.
			SortEffectData();
			data.SortEffectData();

			for (int i = TickEffectData.Count, k = 0; k < i; ++k)
			{
                if (!TickEffectData[k].SameTo(data.TickEffectData[k]))
					return false;
			}

			for (int j = FinalEffectData.Count, l = 0; l < j; ++l)
			{
                if (!FinalEffectData[l].SameTo(data.FinalEffectData[l]))
					return false;
			}

			return true;
		}

		#region Enum Wrapper
		/// <summary>
		/// Enum views over the integer fields; each converts through Int32 in both directions.
		/// </summary>
		public FlyTrailType TrailType
		{
			get { return (FlyTrailType)(Int32)_TrailType; }
			set { _TrailType = (Int32)value; }
		}

		public EffectAreaType TickAreaType
		{
			get { return (EffectAreaType)(Int32)_TickAreaType;	}
			set { _TickAreaType = (Int32)value; }
		}

		public EffectAreaType FinalAreaType
		{
			get { return (EffectAreaType)(Int32)_FinalAreaType; }
			set { _FinalAreaType = (Int32)value; }
		}
		#endregion
	}
}

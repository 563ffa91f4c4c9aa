/*
 * Helpers that drive one stage unit's character through a single timed action: a smooth rotation,
 * a skill cast that waits a random charge or loop time before acting, and a normal-attack combo of
 * a chosen length. Each of these three helpers comes from a static pool through a factory that
 * spawns an instance and initializes it. The caller then calls Update with a time step until it
 * returns true, and finally calls Dispose, which undoes any skill state and returns the instance
 * to its pool. Skill starts go through AIHelper.StartSkill, which can report a temporary skill ID
 * through a ref argument that must be destroyed afterwards. A per-skill selection cooldown and two
 * Lua-callable wrappers sit alongside.
 */
using System;
using UnityEngine;
using Client.Character;
using Unique;
using Unique.Skill;
using Unique.StageUnits;

#pragma warning disable 612
namespace Client.StageUnits
{
	/// <summary>
	/// Pairs a skill ID with its category and priority and enforces a global cooldown between
	/// selections of the same entry, measured with Time.time.
	/// </summary>
	public class CategorizedSkill
	{
		private static float kCategorizedSelectCd = 3f;

		private float timestamp;
		public int skillID;
		public int typeCategory;		// 见Skill_Common_CategorizedConst.xlsx
		public float priority;

		public CategorizedSkill()
		{
			timestamp = -1f;
		}

		/// <summary>
		/// With a 3 s cooldown and OnSelect at t=10, the entry is not selectable at t=12.5 (2.5
		/// &gt; 3 is false) and is selectable at t=13.1. A fresh entry has timestamp -1, so it only
		/// becomes selectable once Time.time passes 2.
		/// </summary>
		public bool CategorizedSelectable
		{
			get
			{
				return (Time.time - timestamp) > kCategorizedSelectCd;
			}
		}

		public void OnSelect()
		{
			timestamp = Time.time;
		}

		/// <summary>
		/// Runs before first use of the class and replaces the 3 s field initializer with
		/// categorizedSelectCd from the client config, so the cooldown depends on config metadata
		/// being loaded by then.
		/// </summary>
		static CategorizedSkill()
		{
			var client = Metadata.MetadataManager.Instance.GetConfig<Metadata.ClientConfig>();
			kCategorizedSelectCd = client.categorizedSelectCd;
		}
	}

	/// <summary>
	/// Pooled helper that turns a character from its rotation at creation time to a target rotation
	/// over a fixed duration.
	/// </summary>
	public class RotateHelper : IDisposable, IPoolItem
	{
		public RotateHelper() {}

		private Quaternion _from;
		private Quaternion _to;
		private float _elapsed;
		private float _totalDuration;

		#region Pool
		private static Pool<RotateHelper> _pool = new Pool<RotateHelper>(() => new RotateHelper(), 8, false);

		public static RotateHelper Create(Character.Character owner, Quaternion to, float duration)
		{
			var helper = _pool.Spawn();
			helper._Initialize(owner, to, duration);
			return helper;
		}
		#endregion

		/// <summary>
		/// Completion is reported one call after the rotation reaches its end. With duration 0.5
		/// and steps of 0.2, elapsed goes 0.2, 0.4, 0.6 and the slerp factor clamps to 1, then the
		/// next call returns true.
		/// </summary>
		public bool Update(float deltaTime)
		{
			if (_elapsed > _totalDuration)
				return true;

			// While the character cannot rotate, elapsed time is not advanced, so the rotation
			// pauses rather than being skipped.
			if (!AIHelper.CanRotate(Actor))
				return false;

			_elapsed += deltaTime;
			Actor.SetRotation(Quaternion.Slerp(_from, _to, Mathf.Clamp01(_elapsed / _totalDuration)));
			return false;
		}

		public Character.Character Actor { get; private set; }

		public void OnPreRecycle() {}

		public void Dispose()
		{
			_pool.Recycle(this);
		}

		/// <summary>
		/// The from rotation is sampled here, so it is the character's rotation at Create time, not
		/// at the first Update.
		/// </summary>
		private void _Initialize(Character.Character owner, Quaternion current, float duration)
		{
			Actor = owner;
			_from = owner.GetRotation();
			_to = current;
			_elapsed = 0f;
			_totalDuration = duration;
		}
	}

	/// <summary>
	/// Pooled helper that starts one skill by force and, for charging or looping skills, ends the
	/// charge or the loop after a randomized wait. It then reports completion once the character's
	/// FSM has left both skill states.
	/// </summary>
	public class CastSkillHelper : IDisposable, IPoolItem, ICastSkillHelper
	{
		BattleStageUnit _caster;
		int _temporarySkillID;
		int _currentSkillID;
		int _currentSkillLevel;

		private float _duration;
		private StartSkillStatus _status;

		private CastSkillHelper()
		{
			_duration = float.NaN;
			_status = StartSkillStatus.Failure;
		}

		#region Pool

		private static Pool<CastSkillHelper> _pool = new Pool<CastSkillHelper>(() => new CastSkillHelper(), 8, false);

		/// <summary>
		/// On failure, result is null and false is returned, so callers must test the return value
		/// before using the helper.
		/// </summary>
		public static bool Create(out ICastSkillHelper result, BattleStageUnit caster, int parameter)
		{
			var helper = _pool.Spawn();
			if (helper.Initialize(caster, parameter))
			{
				result = helper;
				return true;
			}

			result = null;
			return false;
		}

		#endregion

		private bool Initialize(BattleStageUnit caster, int parameter)
		{
			// Non-positive skill IDs are rejected before any state is touched.
			if (parameter <= 0) return false;

			_caster = caster;
			_temporarySkillID = -1;

			_currentSkillID = parameter;
			_currentSkillLevel = 0;

			// reset the duration
			_duration = float.NaN;
			// Level comes from the character's own copy of the skill. Servitors without that skill
			// use their descriptor's skillLevel, and any other caster uses level 0.
			var skill = caster.ClientCharacter.GetSkill(parameter);
			if (skill != null)
			{
				_currentSkillID = skill.ID;
				_currentSkillLevel = skill.Level;
			}
			else if (caster is ServitorMonster)
			{
				// 召唤物使用自己设定的技能等级
				_currentSkillLevel = (caster.Descriptor as ServitorMonsterDescriptor).skillLevel;
			}

			// NOTE: 从头开始的时候，第一步先 (1) 尝试获取施法权限 => 得到骨骼的老样子，(2) 创建新技能对象先保存着。
			// NOTE: 中间的时候，(1) 此时角色的技能权限被我们占用着呢，但是那个技能是在中间途径的时候创建出来的，我们并不知道那个技能的ID，因为运行时创建 (2) 创建新技能对象，还是得先保存着。
			// NOTE: 到结尾的时候，(1) 施放goal挂起来的技能，此技能只可能是我们自己创建的那一个（表示我们保持的权限）(2) 用currentSkillID获取我们创建的技能，销毁之。
			_status = AIHelper.StartSkill(caster.ClientCharacter, _currentSkillID, _currentSkillLevel, force: true, temporarySkillID: ref _temporarySkillID);
			// If StartSkill created a temporary skill, that temporary skill's ID becomes the one
			// later cast, stopped or interrupted.
			skill = caster.ClientCharacter.GetSkill(_temporarySkillID != -1 ? _temporarySkillID : _currentSkillID);
			if (skill != null)
				_currentSkillID = skill.ID;	// 继续设定为temporary的ID

			// 施法前摇的持续时间
			if (_status == StartSkillStatus.Charging)
			{
				// Pre-charge skills wait 2–3 s. Other charging skills wait between min(2,
				// ChargeTime) and ChargeTime: ChargeTime 4 gives 2–4 s and ChargeTime 1.5 gives
				// exactly 1.5 s. Statuses other than Charging and Looping leave _duration as NaN,
				// meaning no timed phase.
				if (skill.IsPreCharge)
					_duration = UnityEngine.Random.Range(2f, 3f);
				else
					_duration = UnityEngine.Random.Range(Mathf.Min(2f, skill.ChargeTime), skill.ChargeTime);
			}
			else if (_status == StartSkillStatus.Looping)
			{
				// Looping持续期
				_duration = UnityEngine.Random.Range(2f, 3f);
			}

			// Any status except Failure, including one with no timer, counts as a started cast.
			return _status != StartSkillStatus.Failure;
		}

		/// <summary>
		/// NaN in _duration marks "no timer pending". While the timer is still positive, the final
		/// test fails because _duration is not NaN, so Update keeps returning false.
		/// </summary>
		public bool Update(float deltaTime)
		{
			if (!float.IsNaN(_duration))
			{
				if ((_duration -= deltaTime) <= 0f)
				{
					_duration = float.NaN;

					// 去驱动用户角色抬手   
                    if (_status == StartSkillStatus.Charging)
                    {
                        _caster.ClientCharacter.CastSkill(_currentSkillID);
                    }
					else if (_status == StartSkillStatus.Looping)
					{
						_caster.ClientCharacter.StopLoopSkill(_currentSkillID);
					}
					// On the expiry call, Update returns false so the FSM can enter the released
					// or stopped state before completion is tested on the next call.
					return false;
                }
			}

			FSMStateType stateType = _caster.ClientCharacter.GetFSMState();
			// Done only when no timer remains and the FSM is in neither CastSkill nor ChargeSkill.
			return float.IsNaN(_duration) && stateType != FSMStateType.CastSkill && stateType!= FSMStateType.ChargeSkill;
		}

		public void OnPreRecycle()	{}

		/// <summary>
		/// Destroys the temporary skill first, then interrupts the tracked skill ID, then recycles
		/// the helper. The temporary ID is reset to -1 so a pooled instance does not carry it
		/// forward.
		/// </summary>
		public void Dispose()
		{
			if (_temporarySkillID != -1)
			{
				_caster.ClientCharacter.GetSkillProcessor().DestroySkill(_temporarySkillID);
				_temporarySkillID = -1;
			}

			if (_currentSkillID != 0)
			{
				_caster.ClientCharacter.InterruptSkill(_currentSkillID, true);
			}

			_pool.Recycle(this);
		}
	}

	/// <summary>
	/// Pooled helper that feeds attack events to the character's FSM until a combo of _sectionCount
	/// sections has been requested.
	/// </summary>
	public class CastNormalAttackHelper : IDisposable, IPoolItem, ICastSkillHelper
	{
		BattleStageUnit _caster;

		int _sectionCount;
		int[] _attackSections;


		private CastNormalAttackHelper()
		{
			// 释放普通攻击目前不用进入Looping之类的东西
		}

		#region Pool
		private static Pool<CastNormalAttackHelper> _pool = new Pool<CastNormalAttackHelper>(() => new CastNormalAttackHelper(), 8, false);

		public static bool Create(out ICastSkillHelper result, BattleStageUnit caster, int parameter)
		{
			var helper = _pool.Spawn();
			if (helper.Initialize(caster, parameter))
			{
				result = helper;
				return true;
			}

			result = null;
			return false;
		}
		#endregion

		#region public members

		/// <summary>
		/// Trace for _sectionCount 3: AttackSection 0 or 1 sends an attack and returns false, and
		/// AttackSection 2 sends the last attack and returns true. An AttackSection already beyond
		/// 2 ends the combo without input, and a one-section combo sends a single attack and ends.
		/// </summary>
		public bool Update(float deltaTime)
		{
			// 尝试释放普通攻击
			if (_sectionCount == 1)
			{
				_caster.ClientCharacter.InputFSMEvent(new AttackEvent());
				return true;
			}

			if (_caster.ClientCharacter.AttackSection == _sectionCount - 1)
			{
				_caster.ClientCharacter.InputFSMEvent(new AttackEvent());
				return true;
			}
			else if (_caster.ClientCharacter.AttackSection < _sectionCount - 1)
			{
				_caster.ClientCharacter.InputFSMEvent(new AttackEvent());
				return false;
			}

			return true;
		}

		public void OnPreRecycle() {}

		public void Dispose()
		{
			_pool.Recycle(this);
		}
		#endregion

		#region Private Members
		private bool Initialize(BattleStageUnit caster, int parameter)
		{
			// 随机尝试一个普通攻击 、设定过范围的攻击 则使用部分数量的攻击方式
			_caster = caster;
			// The parameter selects the combo length: 0 or more than the usable sections fails,
			// and a negative value picks a random length.
			_attackSections = caster.ClientCharacter.GetCharacterData().AttackSections;
			if (_attackSections.IsNullOrEmptyEx())
				return false;

			int sectionLength = _attackSections.Length;
			// A trailing 0 entry is not counted as a section; for example [a, b, c, 0] yields 3
			// usable sections.
			if (sectionLength > 0 && _attackSections[sectionLength - 1] == 0)
				--sectionLength;

			if (parameter == 0 || parameter > sectionLength)
				return false;

			// Random.Range with int bounds excludes the maximum, so with 3 sections a negative
			// parameter yields 1, 2 or 3.
			_sectionCount = parameter;
			// 随机数量的攻击方式
			if (_sectionCount < 0)
				_sectionCount = UnityEngine.Random.Range(1, sectionLength + 1);

			return true;
		}
		#endregion
	}

	/// <summary>
	/// Static entry points exposed to Lua that forward to AIHelper.
	/// </summary>
	[Lua.Wrappable]
	public static class LuaAIHelper
	{
		/// <summary>
		/// 获取角色受击半径
		/// </summary>
		/// <param name="target">目标角色</param>
		public static float GetPhysicRadiusEx(Unique.StageUnits.StageUnit target)
		{
			return AIHelper.GetPhysicRadiusEx(target);
		}

		/// <summary>
		/// 强制施放技能
		/// </summary>
		/// <param name="character">施法角色</param>
		/// <param name="skillID">技能ID</param>
		public static void ForceCastSkill(Client.Character.Character character, int skillID)
		{
			int tempSkillID = -1;
			// Casts at level 1 with force. When the start succeeds and StartSkill created a
			// temporary skill, that skill is destroyed right away instead of being kept for later
			// cleanup.
			var result = AIHelper.StartSkill(character, skillID, 1, true, ref tempSkillID);
			if (result == StartSkillStatus.Success && tempSkillID != -1)
				character.GetSkillProcessor().DestroySkill(tempSkillID);
		}
	}
}
#pragma warning restore 612

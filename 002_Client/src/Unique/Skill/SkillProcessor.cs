/*
 * Owns a unit's active skills, passive skills and running status effects, and advances them each
 * frame in that order through Tick. Skills and passives are cached by ID from SkillDataManager.
 * Each passive is also filed in the table for its trigger timing, so TriggerPassiveSkill reaches
 * only the passives for that timing. Status effects stay in a list until a tick finds they are no
 * longer effecting. Reset stops everything but keeps the objects, while Clear and Destroy stop and
 * then drop them.
 */
using System.Collections.Generic;
using Metadata;

namespace Unique.Skill
{
	public class SkillProcessor
	{
		/// <summary>
		/// CurrentSkillID starts at 0, the value Clear and Reset also restore. The timing tables
		/// are built here because CreatePassiveSkill indexes them without a null check.
		/// </summary>
		public SkillProcessor(ISkillCaster caster, ISkillReceiver receiver)
		{
			_caster = caster;
			_receiver = receiver;
			CurrentSkillID = 0;

			_InitPassiveSkillMaps();
		}

		/// <summary>
		/// Every timing slot gets an empty table so lookups by timing never hit null.
		/// </summary>
		private void _InitPassiveSkillMaps()
		{
			_passiveSkillTriggerMaps[(int)PassiveSkillTriggerTiming.None] = new Collections.SortedTable<int, PassiveSkill>();
			_passiveSkillTriggerMaps[(int)PassiveSkillTriggerTiming.OnHit] = new Collections.SortedTable<int, PassiveSkill>();
			_passiveSkillTriggerMaps[(int)PassiveSkillTriggerTiming.OnHitted] = new Collections.SortedTable<int, PassiveSkill>();
			_passiveSkillTriggerMaps[(int)PassiveSkillTriggerTiming.OnKill] = new Collections.SortedTable<int, PassiveSkill>();
			_passiveSkillTriggerMaps[(int)PassiveSkillTriggerTiming.OnTargetKilled] = new Collections.SortedTable<int, PassiveSkill>();
			_passiveSkillTriggerMaps[(int)PassiveSkillTriggerTiming.OnDamaged] = new Collections.SortedTable<int, PassiveSkill>();
			_passiveSkillTriggerMaps[(int)PassiveSkillTriggerTiming.OnCritical] = new Collections.SortedTable<int, PassiveSkill>();
			_passiveSkillTriggerMaps[(int)PassiveSkillTriggerTiming.OnEvaded] = new Collections.SortedTable<int, PassiveSkill>();
			_passiveSkillTriggerMaps[(int)PassiveSkillTriggerTiming.OnDefended] = new Collections.SortedTable<int, PassiveSkill>();
			_passiveSkillTriggerMaps[(int)PassiveSkillTriggerTiming.OnTargetEvaded] = new Collections.SortedTable<int, PassiveSkill>();
            _passiveSkillTriggerMaps[(int)PassiveSkillTriggerTiming.OnTargetDefended] = new Collections.SortedTable<int, PassiveSkill>();
			_passiveSkillTriggerMaps[(int)PassiveSkillTriggerTiming.OnHealed] = new Collections.SortedTable<int, PassiveSkill>();
			_passiveSkillTriggerMaps[(int)PassiveSkillTriggerTiming.OnProvideHeal] = new Collections.SortedTable<int, PassiveSkill>();
			// The timings Attack..SelfOrChildKillMonster are triggered too, so every slot gets a table.
			for (int i = 0; i < _passiveSkillTriggerMaps.Length; i++)
				if (_passiveSkillTriggerMaps[i] == null) _passiveSkillTriggerMaps[i] = new Collections.SortedTable<int, PassiveSkill>();
		}

		public void Destroy()
		{
			Clear();
		}

		public void Clear()
		{
			StopAllStatusEffects();

			DestroyAllSkills();
			DestroyAllPassiveSkills();

			CurrentSkillID = 0;
		}

		/// <summary>
		/// keepPassiveSkillCoolTime is passed on to each passive skill's Stop; Clear offers no such
		/// choice.
		/// </summary>
		public void Reset(bool keepPassiveSkillCoolTime = false)
		{
			StopAllStatusEffects();

			StopAllSkills();
			StopAllPassiveSkills(keepPassiveSkillCoolTime);

			CurrentSkillID = 0;
		}

		//----------------------------------

		public bool HasSkill(int id) { return _skillMap.ContainsKey(id); }

		public int CurrentSkillID { get; set; }

		public Skill GetSkill(int id)
		{
			if (HasSkill(id)) return _skillMap[id];
			return null;
		}

		/// <summary>
		/// Returns the cached skill for a repeated ID instead of building a second one. Missing
		/// data is logged only for positive IDs, so 0 or a negative ID quietly yields null.
		/// </summary>
		public Skill CreateSkill(int id)
		{
			if (HasSkill(id)) return _skillMap[id];

			SkillData data = SkillDataManager.Instance.GetSkillData(id);
			if (data != null) {
				Skill skill = new Skill(data, _caster);
				_skillMap[id] = skill;

				return skill;
			} else if (id > 0) {
				global::Console.Error.WriteLine("Cannot find skill data. id[{0}]", id);
			}

			return null;
		}

		/// <summary>
		/// Interrupts the skill with true before its entry is removed. Returns false when the ID is
		/// unknown.
		/// </summary>
		public bool DestroySkill(int id)
		{
			Skill skill = GetSkill(id);
			if (skill != null) {
				skill.Interrupt(true);

				_skillMap.Remove(id);
				return true;
			}
			return false;
		}

		public void StopAllSkills()
		{
			foreach (Skill skill in _skillMap.Values) skill.Interrupt(true);
		}

		public void DestroyAllSkills()
		{
			StopAllSkills(); _skillMap.Clear();
		}

		private readonly Collections.SortedTable<int, Skill> _skillMap = new Collections.SortedTable<int, Skill>();

		//----------------------------------

		public bool HasPassiveSkill(int id) { return _passiveSkillMap.ContainsKey(id); }

		public PassiveSkill GetPassiveSkill(int id)
		{
			if (HasPassiveSkill(id)) return _passiveSkillMap[id];
			return null;
		}

		/// <summary>
		/// The timing check keeps the array index below PassiveSkillTriggerTiming_Max, the array's
		/// length. Missing data, or data that fails the check, gives null and nothing is stored. On
		/// success the skill goes into both _passiveSkillMap and its timing table, and
		/// DestroyPassiveSkill keeps the two in step.
		/// </summary>
		public PassiveSkill CreatePassiveSkill(int id, PassiveCreateSource createSource)
		{
			if (HasPassiveSkill(id)) return _passiveSkillMap[id];

			PassiveSkillData data = SkillDataManager.Instance.GetPassiveSkillData(id);
			if (data != null && (int)data.TriggerTiming < (int)PassiveSkillTriggerTiming.PassiveSkillTriggerTiming_Max) {
				PassiveSkill passiveSkill = new PassiveSkill(data, _caster, createSource);
				_passiveSkillMap[id] = passiveSkill;

				Collections.SortedTable<int, PassiveSkill> table = _passiveSkillTriggerMaps[(int)passiveSkill.TriggerTiming];
				table[id] = passiveSkill;

				return passiveSkill;
			}

			return null;
		}

		/// <summary>
		/// Removes the skill from both maps, using its own TriggerTiming to find its table.
		/// </summary>
		public bool DestroyPassiveSkill(int id)
		{
			PassiveSkill passiveSkill = GetPassiveSkill(id);
			if (passiveSkill != null) {
				passiveSkill.Stop();
				_passiveSkillMap.Remove(id);

				Collections.SortedTable<int, PassiveSkill> table = _passiveSkillTriggerMaps[(int)passiveSkill.TriggerTiming];
				table.Remove(id);

				return true;
			}

			return false;
		}

		public void StopAllPassiveSkills(bool keepPassiveSkillCoolTime = false)
		{
			foreach (var skill in _passiveSkillMap.Values) skill.Stop(keepPassiveSkillCoolTime);
		}

		/// <summary>
		/// Empties each timing table but keeps the tables, so later creates still find them.
		/// </summary>
		public void DestroyAllPassiveSkills()
		{
			StopAllPassiveSkills(); _passiveSkillMap.Clear();

			_passiveSkillTriggerMaps.ForEachEx(map => map.Clear());
		}

		/// <summary>
		/// Timing None is skipped, so passives filed under None are held and ticked but never
		/// triggered here. Example: OnKill walks only the OnKill table.
		/// </summary>
		public void TriggerPassiveSkill(ISkillParticipant participant, PassiveSkillTriggerTiming triggerTiming, DamageInfo damage)
		{
			if (triggerTiming != PassiveSkillTriggerTiming.None) {
				Collections.SortedTable<int, PassiveSkill> table = _passiveSkillTriggerMaps[(int)triggerTiming];
				foreach (var skill in table.Values) {
					skill.Trigger(participant, triggerTiming, damage);
				}
			}
		}

		private readonly Collections.SortedTable<int, PassiveSkill> _passiveSkillMap = new Collections.SortedTable<int, PassiveSkill>();
		/// <summary>
		/// One table per trigger timing, indexed by the enum's integer value.
		/// </summary>
		private readonly Collections.SortedTable<int, PassiveSkill>[] _passiveSkillTriggerMaps = new Collections.SortedTable<int, PassiveSkill>[(int)PassiveSkillTriggerTiming.PassiveSkillTriggerTiming_Max];

		//----------------------------------

		public bool StartStatusEffect(StatusEffect status)
		{
			// Adds the status to the list before starting it and returns Start's result. With no
			// receiver, nothing is added and false is returned.
			if (_receiver != null) {
				_statusEffects.Add(status);
				return status.Start();
			}
			return false;
		}

		public bool StopStatusEffect(StatusEffect status)
		{
			// Stops the status but does not remove it; the next _TickStatusEffect drops the entry
			// because it is no longer effecting. A null status returns false.
			return status != null && status.Stop();
		}

		public void StopAllStatusEffects()
		{
			// Stops every entry, then empties the list at once instead of waiting for a tick.
			int count = _statusEffects.Count;

			if (count > 0) {
				for (int i = 0; i < count; ++i) {
					StatusEffect status = _statusEffects[i];
					status.Stop();
				}

				_statusEffects.Clear();
			}
		}

		/// <summary>
		/// Stops only dispersible EnhancementAttribute effects whose data Key equals key. Stopped
		/// entries stay listed until the next status tick removes them.
		/// </summary>
		public void DisperseEnhancementStatusEffects(string key)
		{
			int count = _statusEffects.Count;
			for (int i = 0; i < count; ++i) {
				StatusEffect status = _statusEffects[i];
				if (status.EffectType == EffectType.EnhancementAttribute && status.CanDisperse) {

					EnhancementAttributeEffectData data = status.Data as EnhancementAttributeEffectData;
					if (data != null && data.Key == key) {
						status.Stop();
					}
				}
			}
		}

		/// <summary>
		/// The ailment counterpart of DisperseEnhancementStatusEffects, matching on
		/// AilmentAttributeEffectData.Key.
		/// </summary>
		public void DisperseAilmentStatusEffects(string key)
		{
			int count = _statusEffects.Count;
			for (int i = 0; i < count; ++i) {
				StatusEffect status = _statusEffects[i];
				if (status.EffectType == EffectType.AilmentAttribute && status.CanDisperse) {

					AilmentAttributeEffectData data = status.Data as AilmentAttributeEffectData;
					if (data != null && data.Key == key) {
						status.Stop();
					}
				}
			}
		}

		/// <summary>
		/// Ignores Key and stops every dispersible effect of the given type.
		/// </summary>
		public void DisperseStatusEffects(EffectType effectType)
		{
			int count = _statusEffects.Count;
			for (int i = 0; i < count; ++i) {
				StatusEffect status = _statusEffects[i];
				if (status.EffectType == effectType && status.CanDisperse) {
					status.Stop();
				}
			}
		}

		/// <summary>
		/// A null list does nothing. Each listed type costs a full pass over the effects.
		/// </summary>
		public void DisperseStatusEffects(List<EffectType> effectTypeList)
		{
			if (effectTypeList == null) {
				return;
			}

			int count = effectTypeList.Count;
			for (int i = 0; i < count; ++i) {
				EffectType effectType = effectTypeList[i];

				DisperseStatusEffects(effectType);
			}
		}

		private readonly List<StatusEffect> _statusEffects = new List<StatusEffect>();

		//----------------------------------

		public void Tick(float deltaTime)
		{
			// The order is skills, then passive skills, then status effects.
			_TickSkill(deltaTime);
			_TickPassiveSkill(deltaTime);
			_TickStatusEffect(deltaTime);
		}

		private void _TickSkill(float deltaTime)
		{
			Collections.SortedTable<int, Skill>.ValueList values = _skillMap.Values;
			for (int i = 0, count = values.Count; i < count; ++i) {
				Skill skill = values[i];
				skill.Tick(deltaTime);
			}
		}

		private void _TickPassiveSkill(float deltaTime)
		{
			Collections.SortedTable<int, PassiveSkill>.ValueList values = _passiveSkillMap.Values;
			for (int i = 0, count = values.Count; i < count; ++i) {
				PassiveSkill skill = values[i];
				skill.Tick(deltaTime);
			}
		}

		/// <summary>
		/// The count is read once, so entries appended during the loop are not ticked until the
		/// next frame. After the loop, each entry that stopped by expiry, Stop or dispersal is
		/// removed.
		/// </summary>
		private void _TickStatusEffect(float deltaTime)
		{
			int count = _statusEffects.Count;
			if (count > 0) {
				for (int i = 0; i < count; ++i) {
					StatusEffect status = _statusEffects[i];
					status.Tick(deltaTime);
				}

				_statusEffects.RemoveAll(status => !status.IsEffecting);
			}
		}

		public Collections.SortedTable<int, Skill>.ValueList GetAllSkills() { return _skillMap.Values; }

		public Collections.SortedTable<int, PassiveSkill>.ValueList GetAllPassiveSkills() { return _passiveSkillMap.Values; }

		/// <summary>
		/// Returns the internal list itself, so changes made by the caller alter what this
		/// processor ticks.
		/// </summary>
		public List<StatusEffect> GetAllStatusEffects() { return _statusEffects; }

		//----------------------------------

		private ISkillCaster _caster;
		private ISkillReceiver _receiver;
	}
}

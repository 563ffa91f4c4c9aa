/*
 * Drives a pet as a battle stage unit that follows a master unit. When the pet's character data is
 * rebuilt, it takes the master's camp and elements, picks an AI by battle type, and reloads
 * skills. Freezing swaps the AI for -1 but keeps the chosen AI ID so unfreezing restores it. A
 * combine skill runs in phases on each tick: wait for the birth to finish, cast the skill once,
 * then watch the skill processor until that skill ends and optionally park the pet at a bench
 * position. Death and revival fire C# events, a game event and Lua events, and a frozen dead pet
 * is moved to the bench position after a short delay.
 */
namespace Client.StageUnits {
using System;
using Client.Character;
using Client.Stages;
using GameEvent;
using Metadata;
using Unique;
using Unique.Skill;
using Unique.StageUnits;
using UnityEngine;

[Lua.Wrappable]
public class PetUnit : BattleStageUnit {

/// <summary>
/// The public events wrap private delegates so that _DestroyImpl can drop every subscriber by
/// nulling them.
/// </summary>
public event Action<int> OnRebuildPetData {
	add {
		_onRebuildPetData += value;
	}
	remove {
		_onRebuildPetData -= value;
	}
}

public event Action<int> BeforePetDie {
	add {
		_beforePetDie += value;
	}
	remove {
		_beforePetDie -= value;
	}
}

public event Action<int> AfterPetDie {
	add {
		_afterPetDie += value;
	}
	remove {
		_afterPetDie -= value;
	}
}

public event Action<int> PetRevive {
	add {
		_petRevive += value;
	}
	remove {
		_petRevive -= value;
	}
}

#region Attribute
/// <summary>
/// AI chosen by LoadAIAuto; kept while frozen so that unfreezing can reload it.
/// </summary>
int _aiId = -1;

bool _freeze;

float _title_height = -1f;

Action<int> _onRebuildPetData;

bool _combineSkillStarted;

bool _combineSkillReleased;

bool _onBench;

Vector3 _benchPosition = new Vector3(-10240f, -10240f, -10240f);

int _combineSkillId = -1;

int _combineSkillLevel = -1;

int _castingCombineSkillId = -1;

Action<int> _beforePetDie;

Action<int> _afterPetDie;

Action<int> _petRevive;
#endregion

public PetUnit() {
	}

/// <summary>
/// Subscribes to character rebuilds so that camp, AI and skills are refreshed on every rebuild. It
/// also inherits the native-client flag from the master when the master is a battle unit.
/// </summary>
protected override void _InitialseImpl(StageUnitDescriptor desc) {
	base._InitialseImpl(desc);
	pet.OnRebuildCharacterData += _OnRebuildPetData;
	BattleStageUnit masterUnit = GetMaster() as BattleStageUnit;
	if (masterUnit != null) {
		IsNativeInThisClient = masterUnit.IsNativeInThisClient;
	}
}

protected override void _DestroyImpl() {
	pet.OnRebuildCharacterData -= _OnRebuildPetData;
	pet.Exile();
	_onRebuildPetData = null;
	_beforePetDie = null;
	_afterPetDie = null;
	_petRevive = null;
	base._DestroyImpl();
}

/// <summary>
/// With manualDead, death is driven only by GoDie/ImBack instead of the base check; _OnDead clears
/// the flag again.
/// </summary>
protected override bool _CheckDead() {
	PetUnitDescriptor petDescriptor = Descriptor as PetUnitDescriptor;
	if (petDescriptor.manualDead) {
		return _goDie;
	}
	return base._CheckDead();
}

public void GoDie() {
	_goDie = true;
}

public void ImBack() {
	_goDie = false;
	ClientCharacter.Revive();
}

protected override Client.Character.Character _GetCharacterInstance(BattleStageUnitDescriptor desc) {
	return PetManager.Instance.GetPet(desc.characterID);
}

/// <summary>
/// In ladder mode, or without a master character, the pet keeps its own camp and elements. AI and
/// skills are reloaded either way before listeners are notified with the character ID.
/// </summary>
public void _OnRebuildPetData(Client.Character.Character character) {
	Pet pet = character as Pet;
	StageUnit master = GetMaster();
	if (master != null) {
		Client.Character.Character masterCharacter = AIHelper.GetCharacter(master);
		if (masterCharacter != null && !(Descriptor as PetUnitDescriptor).ladderMode) {
			pet.Camp = masterCharacter.Camp;
			Client.Character.CharacterData masterCharacterData = masterCharacter.GetCharacterData();
			pet.SetElement(masterCharacter.MainElement, masterCharacterData.IceElement.Value, masterCharacterData.FireElement.Value, masterCharacterData.ThunderElement.Value);
		}
	}
	LoadAIAuto();
	ReloadPetSkill();
	this._NotifyCharacterDataBuilt();
	if (_onRebuildPetData != null) {
		_onRebuildPetData(ClientCharacter.ID);
	}
}

/// <summary>
/// The descriptor holds the master's character ID; the manager maps it to a unit type and unit ID
/// to fetch the stage unit.
/// </summary>
public override StageUnit GetMaster() {
	int ownerCharacter = (Descriptor as PetUnitDescriptor).masterID;
	int unitType = 0;
	int unitId = 0;
	ClientStageUnitManager.GetObjectDataByCharacterID(ownerCharacter, ref unitType, ref unitId);
	return ClientStageUnitManager.Instance.GetStageUnit(unitType, unitId);
}

/// <summary>
/// The AI variant depends on the current battle type. In TwoPlayExpedition2 it depends on whether
/// the pet's camp is a partner of the host player's camp. Ladder battles also rebuild the pet in
/// ladder mode. When Game.Instance is null, the default enum value is used.
/// </summary>
public void LoadAIAuto() {
	ClientStageType stageType = default(ClientStageType);
	if (Game.Instance != null) {
		stageType = (ClientStageType)Game.Instance.CurrentBattleType;
	}
	if (stageType == ClientStageType.Ladder) {
		_aiId = pet.GetAiId(PetAiEnum.Ladder);
		pet.RebuildLadderMode();
	} else if (stageType == ClientStageType.TwoPlayExpedition1) {
		_aiId = pet.GetAiId(PetAiEnum.expedition1);
	} else if (stageType == ClientStageType.TwoPlayExpedition2) {
		HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
		bool samePairty = EffectData.IsPartner(hostPlayer.Camp, pet.Camp);
		if (samePairty) {
			_aiId = pet.GetAiId(PetAiEnum.expedition2);
		} else {
			_aiId = pet.GetAiId(PetAiEnum.expedition3);
		}
	} else if (stageType == ClientStageType.MutilplayClan) {
		_aiId = pet.GetAiId(PetAiEnum.expedition4);
	} else {
		_aiId = pet.GetAiId();
	}
	if (_freeze) {
		LoadAI(-1);
	} else {
		LoadAI(_aiId);
	}
}

protected override void _TickImpl(float deltaTime) {
	base._TickImpl(deltaTime);
	if (ClientCharacter.IsDisapper()) {
		ClientStageUnitManager.Instance.DestroyStageUnit(this, null);
	}
	_TickDie(deltaTime);
	_TickCombine(deltaTime);
}

/// <summary>
/// Only non-null lists replace the unit's current skill lists; a null list keeps the previous one.
/// </summary>
public void ReloadPetSkill() {
	if (_clientCharacter != null) {
		Client.Character.CharacterData characterData = _clientCharacter.GetCharacterData();
		if (characterData.SpecialSkillList != null) {
			SpecialSkillList = characterData.SpecialSkillList;
		}
		if (characterData.AttackSections != null) {
			NormalSkillList = characterData.AttackSections;
		}
	}
}

protected void _InheritMasterAttribute() {
}

public bool Valid {
	get {
		if (pet != null && pet.singlePetInfo != null) {
			return true;
		} else {
			return false;
		}
	}
}

/// <summary>
/// Cached after the first read. A value of 0 or less triggers a new lookup, which uses the resource
/// template's title height when present and the base height otherwise.
/// </summary>
public override float TitleHeight {
	get {
		if (_title_height <= 0f) {
			_title_height = base.TitleHeight;
			if (pet != null && pet.singlePetInfo != null && pet.singlePetInfo.resourceTemplate != null) {
				_title_height = pet.singlePetInfo.resourceTemplate.title_height;
			}
		}
		return _title_height;
	}
}

public bool Freeze {
	get {
		return _freeze;
	}
	// The PetActiveEvent is fired only on an actual change and carries the value before
	// assignment. The AI is reloaded even when the value is unchanged.
	set {
		if (_freeze != value) {
			GameEventManager.Instance.FireEvent(PetActiveEvent.Create(this, _freeze), GameEventManager.Usage.Immediate);
		}
		_freeze = value;
		if (_freeze) {
			LoadAI(-1);
		} else {
			LoadAI(_aiId);
		}
	}
}

/// <summary>
/// The unit reports asleep for as long as a combine skill is being cast.
/// </summary>
public override bool Sleep {
	get {
		return _castingCombineSkillId > 0 || base.Sleep;
	}
}

public override int type {
	get {
		return StageUnitType.Pet;
	}
}

// convinient property
public Pet pet {
	get {
		return _clientCharacter as Pet;
	}
}

/// <summary>
/// A skill ID of 0 or less is rejected with an error. Otherwise the pet is placed and born, and
/// both phase flags are set so that _TickCombine releases the skill once birth completes.
/// </summary>
public void CastCombineSkill(int combineSkillId, int combineSkillLevel, Vector3 position, Quaternion rotation, bool onBench, Vector3 benchPosition) {
	if (combineSkillId <= 0) {
		global::Console.Error.WriteLine("PetUnit.CastCombineSkill, Error skill id being passed.");
		return;
	}
	_combineSkillId = combineSkillId;
	_combineSkillLevel = combineSkillLevel;
	_clientCharacter.SetPosition(position);
	_clientCharacter.SetRotation(rotation, Space.World);
	_clientCharacter.Born();
	_combineSkillStarted = true;
	_combineSkillReleased = true;
	_onBench = onBench;
	_benchPosition = benchPosition;
}

/// <summary>
/// Phases: return while the character is still being born; on the first tick after birth, release
/// the skill; after that, finish once the processor's current skill no longer matches the cast one.
/// </summary>
protected void _TickCombine(float deltaTime) {
	if (_combineSkillStarted) {
		if (_clientCharacter.IsBorn()) {
			return;
		}
		if (_combineSkillReleased) {
			this._ReleaseCombineSkill();
			_combineSkillReleased = false;
		} else {
			if (_castingCombineSkillId > 0) {
				int skillID = pet.GetSkillProcessor().CurrentSkillID;
				if (skillID != _castingCombineSkillId) {
					_FinishCombineSkill();
					_combineSkillStarted = false;
				}
			}
		}
	}
}

/// <summary>
/// Does nothing if a combine skill is already casting. It stops the AI and interrupts any running
/// skill before starting the combine skill; if the start fails, the AI is restored.
/// </summary>
void _ReleaseCombineSkill() {
	if (_castingCombineSkillId > 0) {
		return;
	}
	StopAI();
	int currentSkill = pet.GetSkillProcessor().CurrentSkillID;
	if (currentSkill > 0) {
		pet.InterruptSkill(currentSkill);
	}
	int skillProcId = -1;
	if (AIHelper.StartSkill(pet, _combineSkillId, _combineSkillLevel, false, ref skillProcId) == StartSkillStatus.Ok) {
		_castingCombineSkillId = _combineSkillId;
	} else {
		ResetAI();
	}
}

/// <summary>
/// When the pet was on the bench, it is frozen and moved to the bench position, and the hide effect
/// plays if the config exists. All combine fields then return to their defaults.
/// </summary>
void _FinishCombineSkill() {
	ResetAI();
	if (_onBench) {
		Freeze = true;
		SetPosition(_benchPosition, Space.World);
		PetSystemConfig config = MetadataManager.Instance.GetConfig<PetSystemConfig>(false);
		if (config != null) {
			_clientCharacter.PlayEffectGFX(config.pet_switch_hide_effect_path, -1f, 1f, null, null);
		}
	}
	_combineSkillId = -1;
	_combineSkillLevel = -1;
	_castingCombineSkillId = -1;
	_onBench = false;
	_benchPosition = new Vector3(-10240f, -10240f, -10240f);
}

public void Rivive() {
	_OnBeforeRevive();
}

#region Die
public Counter	_reviveTimer = new Counter(float.PositiveInfinity);

ICastSkillHelper _helper = null;

bool _goDie = false;

bool _die = false;

/// <summary>
/// Delay before a dead pet is moved to the bench position; it is reset in _OnDead and advanced by
/// deltaTime.
/// </summary>
Counter _counter = new Counter(1);

/// <summary>
/// While _die is set, it waits until the counter exceeds its limit of 1, then moves the pet to
/// _benchPosition once and clears _die.
/// </summary>
protected void _TickDie(float deltaTime) {
	if (_die) {
		if (_counter.IsNotExceed()) {
			_counter.Increase(deltaTime);
			return;
		} else {
			SetPosition(_benchPosition, Space.World);
			_die = false;
			return;
		}
	}
}

bool _deadInited = false;

/// <summary>
/// Shared across all pets and looked up again on each access until the config lookup returns
/// non-null.
/// </summary>
static PetSystemConfig _petSystemConfig = null;

private static PetSystemConfig petSystemConfig {
	get {
		if (_petSystemConfig == null) {
			_petSystemConfig = MetadataManager.Instance.GetConfig<PetSystemConfig>(false);
		}
		return _petSystemConfig;
	}
}

/// <summary>
/// On the first dead tick, the revive timer limit is set from config. Once the timer exceeds that
/// limit, the pet is revived. When the pet is alive, the flag is reset so the next death reloads
/// the limit. Any pending cast helper is disposed once Update returns true.
/// </summary>
protected void _TickRivive(float deltaTime) {
	if (ClientCharacter.IsDead()) {
		if (!_deadInited) {
			_reviveTimer.Redefine(petSystemConfig.pet_revive_time);
			_deadInited = true;
		}
		if (_reviveTimer.IsNotExceed()) {
			_reviveTimer.Increase(deltaTime);
		} else {
			_OnBeforeRevive();
		}
	} else {
		_deadInited = false;
	}
	if (_helper != null && _helper.Update(deltaTime)) {
		_helper.Dispose();
		_helper = null;
	}
}

protected override void _OnBeforeDie() {
	base._OnBeforeDie();
	if (_beforePetDie != null) {
		_beforePetDie(ClientCharacter.ID);
	}
}

/// <summary>
/// Freezing here replaces the AI with -1 and fires the active event; the bench-move countdown
/// starts only after the die notifications.
/// </summary>
protected override void _OnDead() {
	base._OnDead();
	_goDie = false;
	Freeze = true;
	if (_afterPetDie != null) {
		_afterPetDie(ClientCharacter.ID);
	}
	_GameEventPetLiveOrDie(LiveOrDie.Die);
	_counter.Reset();
	_die = true;
}

/// <summary>
/// Rebuilding the character data triggers _OnRebuildPetData through the subscription, which reloads
/// the AI and skills before the revive. Clearing _die cancels any pending move to the bench
/// position.
/// </summary>
protected void _OnBeforeRevive() {
	pet.RebuildCharacterData();
	pet.Revive();
	ClientConfig clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>(false);
	if (clientConfig != null) {
		int skillID = clientConfig.reviveSkill.beforReiveSkill;
		CastSkillHelper.Create(out _helper, this, skillID);
	}
	if (_petRevive != null) {
		_petRevive(ClientCharacter.ID);
	}
	_GameEventPetLiveOrDie(LiveOrDie.Revive);
	_die = false;
}

/// <summary>
/// masterId stays -1 when no master character is found. The event goes both to the C# game event
/// manager and, if a Lua hook exists, to Lua under a name chosen by die or revive.
/// </summary>
void _GameEventPetLiveOrDie(LiveOrDie liveOrDie) {
	int masterId = -1;
	StageUnit master = GetMaster();
	if (master != null) {
		Client.Character.Character masterCharacter = AIHelper.GetCharacter(master);
		if (masterCharacter != null) {
			masterId = masterCharacter.ID;
		}
	}
	int pouppetId = this.ClientCharacter.ID;
	PetLiveOrDieEventArgs petLiveDieEvent = new PetLiveOrDieEventArgs(masterId, pouppetId, liveOrDie);
	GameEventManager.Instance.FireEvent(petLiveDieEvent, GameEventManager.Usage.Immediate);
	LuaInterface.LuaFunction luaFireEvent = GameEventSwitch.Instance.GetLuaFireEvent();
	if (luaFireEvent != null) {
		switch (liveOrDie) {
			case LiveOrDie.Die:
				luaFireEvent.CallAction("PetDieEvent", masterId, pouppetId);
				break;
			case LiveOrDie.Revive:
				luaFireEvent.CallAction("PetReviveEvent", masterId, pouppetId);
				break;
		}
	}
}

/// <summary>
/// Fraction of the revive time elapsed. Example: with pet_revive_time 10 and Current 4, the result
/// is 0.4.
/// </summary>
public float ReviveTimeValue {
	get {
		return (_reviveTimer.Current / petSystemConfig.pet_revive_time);
	}
}
#endregion
}
}

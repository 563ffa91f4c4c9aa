/*
 * Describes a pet stage unit with its master's character ID, a ladder mode flag and a manual death
 * flag. CopyFrom copies these three fields before the base fields.
 */
namespace Client.StageUnits {
using GameEvent;
using Unique;
using Unique.Skill;
using Unique.StageUnits;
using UnityEngine;

public class PetUnitDescriptor : BattleStageUnitDescriptor {

/// <summary>
/// When true, the pet keeps its own camp and elements instead of taking its master's.
/// </summary>
public bool ladderMode;

public int masterID;

/// <summary>
/// When true, the pet counts as dead only after PetUnit.GoDie.
/// </summary>
public bool manualDead;

public PetUnitDescriptor() {
	}

public override int type {
	get {
		return StageUnitType.Pet;
	}
}

protected override StageUnitDescriptor _Create() {
	return null;
}

public override void CopyFrom(StageUnitDescriptor desc) {
	PetUnitDescriptor sourceDesc = desc as PetUnitDescriptor;
	ladderMode = sourceDesc.ladderMode;
	masterID = sourceDesc.masterID;
	manualDead = sourceDesc.manualDead;
	base.CopyFrom(desc);
}
}
}

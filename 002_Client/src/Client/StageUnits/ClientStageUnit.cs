/*
 * Abstract client-side base for stage units that can act as skill AI actors. It supplies two text
 * forms of a unit, a debug-build step that renames the unit from its display text, and a way to
 * point every AI behaviour context at a new taunt target. It also declares a set of type flags
 * that all default to false.
 */
using UnityEngine;

using Unique;
using Unique.StageUnits;
using Unique.Skill;

namespace Client.StageUnits {
  public abstract class ClientStageUnit : TransformableStageUnit, ISkillAIActor {
    protected override void _Initialse(StageUnitDescriptor desc) {
      base._Initialse(desc);
    }

    protected virtual string _GetDisplayInfo() {
      return GetType().Name + " ID:" + ID;
    }

    override public string ToString() {
      return string.Format("[{0}] ID: {1}", ClientObjectType.ToString(ObjectData.objectType), ID);
    }

    /// <summary>
    /// Does nothing when AI is null. A target that is null or not a ClientStageUnit clears the
    /// taunt on every behaviour context instead of setting it.
    /// </summary>
    public void ChangeMainTarget(ISkillAIActor replacedTarget) {
      if (AI != null) {
        foreach (BehaviourContext bc in AI.Content.contexts.Values) {
          if (replacedTarget != null && replacedTarget is ClientStageUnit) {
            ClientStageUnit replacedTargetUnit = replacedTarget as ClientStageUnit;
            bc.SetTauntTargetObject(replacedTargetUnit.ObjectData.objectType, replacedTargetUnit.ObjectData.id);
          } else {
            bc.ClearTauntTargetObject();
          }
        }
      }
    }

    /// <summary>
    /// Each flag returns false here, so a subclass overrides only the ones that apply to it.
    /// </summary>
    virtual public bool IsAffixMonster { get { return false; } }
    virtual public bool IsBoss { get { return false; } }
    virtual public bool IsBreakable { get { return false; } }
    virtual public bool IsCheast { get { return false; } }
    virtual public bool IsInteractive { get { return false; } }
    virtual public bool IsKurogo { get { return false; } }
    virtual public bool IsMonster { get { return false; } }

    /// <summary>
    /// The Conditional attribute removes calls to this method from builds where DEBUG is not
    /// defined.
    /// </summary>
    [System.Diagnostics.Conditional("DEBUG")]
    private void _ChangeRootGameObjectName() {
      string n = _GetDisplayInfo();
      Name = n;
    }
  }
}

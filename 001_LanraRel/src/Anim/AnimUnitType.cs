namespace Anim
{
	/// <summary>
	/// Values run 0 to 12 in order, and AnimUnitNone is the default.
	/// </summary>
	public enum AnimUnitType
	{
		AnimUnitNone,
		AnimUnitStage,
		AnimUnitHero,
		AnimUnitNPC,
		AnimUnitMonster,
		AnimUnitExternalResource,
		AnimUnitCamera,
		AnimUnitGadget,
		AnimUnitScene,
		AnimUnitUI,
		AnimUnitPlayControl,
		AnimUnitGlobalControl,
		AnimUnitBasePoint
	}
}

namespace Anim
{
	/// <summary>
	/// Values run 0 to 12 in order, and AnimUnitNone is the default; Stage, which a caller
	/// names beside them, is 13.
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
		AnimUnitBasePoint,
		Stage
	}
}

namespace Metadata
{
	/// <summary>
	/// None is value 0, the default when no suppression is set.
	/// </summary>
	public enum PowerSuppressType
	{
		None,
		BattleStage,
		PVP
	}
}

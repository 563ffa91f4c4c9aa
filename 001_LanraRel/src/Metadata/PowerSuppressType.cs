namespace Metadata
{
	/// <summary>
	/// None is value 0, the default when no suppression is set. PowerSuppressArena and
	/// PowerSuppressInstance, which the battle code asks for, take the next numbers, 3 and 4.
	/// </summary>
	public enum PowerSuppressType
	{
		None,
		BattleStage,
		PVP,
		PowerSuppressArena,
		PowerSuppressInstance
	}
}

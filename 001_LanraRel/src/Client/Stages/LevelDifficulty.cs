namespace Client.Stages
{
	/// <summary>
	/// One bit per level, so Level1 | Level3 is 5.
	/// </summary>
	public enum LevelDifficulty
	{
		Level1 = 1,
		Level2 = 2,
		Level3 = 4,
		Level4 = 8,
		Level5 = 16,
		Level6 = 32
	}
}

namespace Client.Stages
{
	/// <summary>
	/// One bit per level, so Level1 | Level3 is 5. The named difficulties the callers use
	/// (Normal, Hard, ...) are fixed to no number by the code or its data, so each takes the next
	/// free bit, from 64 (Normal) to 1048576 (Random), in the order listed. HARD and Challeng are
	/// spellings of Hard and Challenge.
	/// </summary>
	public enum LevelDifficulty
	{
		Level1 = 1,
		Level2 = 2,
		Level3 = 4,
		Level4 = 8,
		Level5 = 16,
		Level6 = 32,
		Normal = 64,
		Hard = 128,
		Extreme = 256,
		AdventureHard = 512,
		AdventureAdmin = 1024,
		Beginner = 2048,
		Easy = 4096,
		Nightmare = 8192,
		Inferno = 16384,
		Hell = 32768,
		GiveUpHell = 65536,
		Challenge = 131072,
		Elite = 262144,
		Activity = 524288,
		Random = 1048576
	}
}

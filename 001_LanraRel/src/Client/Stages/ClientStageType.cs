namespace Client.Stages
{
	/// <summary>
	/// The explicit values interleave: MapHouseBattle is 6, while DailyBattle follows
	/// MapTowerBattle as 15.
	/// </summary>
	public enum ClientStageType
	{
		Invalid = -1,
		BattleMainChain,
		BattlePrologue,
		BattleChallege,
		BattlePhase,
		Funny = 100,
		ExpeditionArena = 200,
		ExpeditionMoba,
		ExpeditionWildfield,
		PVPArena = 300,
		TeamPetBattle = 400,
		FamBattle = 500,
		GuildRob = 600,
		GuildTower = 700,
		MapHouseBattle = 6,
		TowerBattle = 8,
		LadderArena = 10,
		WorldBoss = 12,
		MapTowerBattle = 14,
		DailyBattle
	}
}

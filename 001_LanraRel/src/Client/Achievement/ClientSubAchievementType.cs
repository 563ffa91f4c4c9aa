/*
 * Achievement sub-condition kinds, numbered in declaration order from None as 0 to EncounterPlayer
 * as 18; the names are used exactly as written.
 */
namespace Client.Achievement
{
	public enum ClientSubAchievementType
	{
		None,
		KillMonster_TemplateID_Count,
		EnterArea_ID_Count,
		ReceiveDamage_CountLess,
		KillMonster_ID,
		CompleteStory_ID,
		CompleteStageGrade_Type,
		ReceivedDamege_ValueLess,
		TimeExceed_Length,
		TimeLess_Length,
		HostPlayerDead,
		Receive_Skill_CountLess,
		Receive_Skill_DamageValueLess,
		DrinkPotion_CountLess,
		AIAchievement_CounterID,
		Monster_GroupID_AliveCountLess,
		Monster_GroupID_DeadCountLess,
		HostPlayerShock_CountLess,
		EncounterPlayer
	}
}

/*
 * Activity battle event codes, starting at the shared custom event base value.
 */
namespace Client.ActivityBattleFSM
{
    public enum ActivityEventType
    {
        enterBattle = (int)Client.BattleFSM.BattleEventType.customEventType, // 进入战斗
    }
}

/*
 * Expedition battle event codes, starting at the shared custom event base.
 */
namespace Client.ExpeditionBattleFSM
{
    public enum ExpeditionEventType
    {
        enterBattle = (int)Client.BattleFSM.BattleEventType.customEventType, // 进入战斗
    }
}

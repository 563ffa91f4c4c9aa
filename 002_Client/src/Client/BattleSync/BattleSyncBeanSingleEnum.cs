/*
 * Holds levelPhase at 63, one past BattleSyncBeanEnum's last value, castSkillOP_9 (62).
 */
namespace Client.BattleSync
{
    enum BattleSyncBeanSingleEnum
    {
        levelPhase = 63,
    }
}

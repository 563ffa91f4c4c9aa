/*
 * Which dynamic attribute set is active: none (zero, the default) or one per battle mode.
 */
namespace Metadata
{
    public enum DynamicAttributeEnableType
    {
        DisableAll,
        EnableTowerBattleBaseAttribute,
        EnableMapworkshopAttribute,
        EnableTeamBattleAttribute,
        EnableExpeditionAttribute,
        EnableMapWorkTowerAttribute,
        EnableDailyActivityAttribute,
    }
}

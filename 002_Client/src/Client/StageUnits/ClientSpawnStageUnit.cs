/*
 * Shows a colored camp marker over a spawned battle unit when the spawn descriptor asks for it;
 * the static helper is shared with SpawnStageUnitByServerGroup.
 */
using Unique;
using Client.Character;
using Unique.Skill;

namespace Client.StageUnits
{
    public class ClientSpawnStageUnit : SpawnStageUnit
    {
        public ClientSpawnStageUnit()
        {
        }

        override protected void _OnSpawnStageUnit( Unique.StageUnits.StageUnit stageUnit)
        {
            if ( _descriptor.showCampIndicator)
            {
                ShowCampIndicator( stageUnit);
            }
        }

        static public void ShowCampIndicator( Unique.StageUnits.StageUnit stageUnit)
        {
            if ( stageUnit is BattleStageUnit)
            {
                EffectCampType camp = EffectCampType.Blue;  // 主角的阵营
                BattleStageUnit target = stageUnit as BattleStageUnit;
                Character.Character c = target.ClientCharacter;

                // The unit's camp is judged against the fixed Blue camp: enemies get a red marker,
                // partners green, and any other camp yellow. Units that are not battle units get
                // no marker.
                if (EffectData.IsEnemy(camp, c.Camp))
                {
                    c.SwitchCampIndicator(CampIndicator.Red, true);
                }
                else if (EffectData.IsPartner(camp, c.Camp))
                {
                    c.SwitchCampIndicator(CampIndicator.Green, true);
                }
                else
                {
                    c.SwitchCampIndicator(CampIndicator.Yellow, true);
                }
            }
        }
    }
}

/*
 * A stage proxy that adds portal summoning and holds no state of its own. SummonPortalGate passes
 * the template, target stage, difficulty, level, position and rotation straight on to
 * ClientStageUnitManager.
 */
using Client.Stages;
using Unique.StageUnits;
using UnityEngine;

namespace Client.StageUnits
{
    public class GameStageProxy : StageProxy
    {
        public GameStageProxy()
        {
        }

        /// <summary>
        /// 召唤传送点
        /// </summary>
        /// <param name="portalGateTemplateID">传送点的模板ID</param>
        /// <param name="targetStageID">目标场景ID</param>
        /// <param name="difficulty">目标场景的难度</param>
        /// <param name="level">目标场景的等级</param>
        /// <param name="position">召唤位置</param>
        /// <param name="rotation">召唤朝向</param>
        public void SummonPortalGate(int portalGateTemplateID, int targetStageID, LevelDifficulty difficulty, int level, Vector3 position, Quaternion rotation)
        {
            ClientStageUnitManager.Instance.SummonPortalGate(portalGateTemplateID, targetStageID, difficulty, level, position, rotation);
        }
    }
}

/*
 * Has the owning game stage proxy summon a portal gate leading to a stage, difficulty and level,
 * then completes at once.
 */
using Client.Character;
using Client.Stages;
using Metadata;
using UnityEngine;

namespace Client.StageUnits
{
    public class SummonPortalGateAction : Unique.ActionBase<SummonPortalGateActionDescriptor>
    {
        public SummonPortalGateAction()
        {
        }

        protected override void _OnStart()
        {
            GameStageProxy gsp = _owner as GameStageProxy;

            int stageID = _descriptor.targetStageID;
            LevelDifficulty diff = (LevelDifficulty)_descriptor.targetLevelDifficulty;
            int level = _descriptor.targetLevel;
            
            int portalGateTemplateID = _descriptor.portalGateTemplateID;
            Vector3 pos = _descriptor.position;
            // The descriptor rotation holds Euler angles in degrees.
            Quaternion rot = Quaternion.Euler( _descriptor.rotation);

            // With backToLastStage, the destination stage, difficulty and level come from the
            // client stage manager's last stage. The gate template, position and rotation still
            // come from the descriptor.
            if (_descriptor.backToLastStage)
            {
                ClientStageManager.LastStageInfo lastStage = ClientStageManager.Instance.LastStage;
                stageID = lastStage.stageID;
                diff = lastStage.difficulty;
                level = lastStage.level;
            }

            gsp.SummonPortalGate( portalGateTemplateID, stageID, diff, level, pos, rot);

            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}

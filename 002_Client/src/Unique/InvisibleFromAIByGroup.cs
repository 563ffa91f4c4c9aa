/*
 * Group-based form of the AI visibility toggle. After the difficulty gate, each metadata entry in
 * each listed group of the stage template has its live BattleStageUnit, if any, marked as hidden
 * from or visible to AI. Every path through the action completes within _OnStart.
 */
using System.Collections.Generic;
using Client.StageUnits;
using Client.Stages;
using Metadata;
using Unique;
using Unique.StageUnits;
using Unique.Stages;

namespace Unique
{
    public class InvisibleFromAIByGroup : ActionBase<InvisibleFromAIByGroupDescriptor>
    {
        public InvisibleFromAIByGroup()
        {
        }

        protected override void         _OnStart ()
        {
            bool levelOK                        = (((int)ClientStageManager.Instance.CurrentDifficulty & _descriptor.levelDifficultyMask) != 0);
            if (!levelOK)
            {
                _Complete ();
                return;
            }
            if (_descriptor.groups.Length <= 0)
            {
                _Complete ();
                return;
            }

            // level对齐，且存在spawnList
            StageProxy st                       = _owner as StageProxy;
            // Groups are applied in descriptor order; a unit listed in more than one group is set
            // again to the same value.
            foreach (int group in _descriptor.groups)
            {
                bool invisibleFromAI            = _descriptor.invisible;
                List<StageUnitMetadata> list    = st.Stage.template.GetStageUnitMetadataList (group);
                for (int i = 0; i < list.Count; ++i)
                {
                    StageUnitMetadata metadata  = list[i];

                    // Logging goes through AI_TopFSM only in debug mode and does not affect the
                    // result.
                    if (AI_TopFSM.DebugMode)
                        AI_TopFSM.Log(string.Format(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(992204), metadata.group, metadata.type, metadata.id, st.Stage.template.id), st.ObjectData);

                    // Units not currently present, or not BattleStageUnit, are skipped.
                    BattleStageUnit unit        = StageUnitManager.Instance.GetStageUnit (metadata.ToObjectType (), metadata.id) as BattleStageUnit;
                    if (unit != null)
                        unit.InvisibleFromAI    = invisibleFromAI;
                }
            }
            _Complete ();
        }

        protected override void         _PrepareRecycle ()
        {
        }
    }
}

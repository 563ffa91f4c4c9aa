/*
 * When the current difficulty matches, marks the listed stage units as hidden from or visible to
 * AI. Each entry is resolved through the stage template to metadata, then to a live
 * BattleStageUnit. The action completes during start whether or not anything was found.
 */
using System.Collections.Generic;
using Client.StageUnits;
using Client.Stages;
using Metadata;
using Unique;
using Unique.StageUnits;

namespace Unique
{
    public class InvisibleFromAI : ActionBase<InvisibleFromAIDescriptor>
    {
        public InvisibleFromAI()
        {
        }

        protected override void         _OnStart ()
        {
            // Difficulty gate: the difficulty's int value is ANDed with the descriptor mask. For
            // example, 4 with mask 5 gives 4 and passes, while 4 with mask 3 gives 0 and the
            // action does nothing.
            bool levelOK                        = (((int)ClientStageManager.Instance.CurrentDifficulty & _descriptor.levelDifficultyMask) != 0);
            if (levelOK)
            {
                StageProxy st                   = _owner as StageProxy;
                if (st != null)
                {
                    List<ObjectMeta> list       = _descriptor.metaList;
                    bool invisibleFromAI        = _descriptor.invisible;
                    for (int i = 0; i < list.Count; ++i)
                    {
                        StageUnitMetadataType type  = list[i].metaType;
                        int id                      = list[i].id;
                        StageUnitMetadata metadata  = st.Stage.template.GetStageUnitMetadata (type, id);
                        if (metadata == null)   continue;

                        // Entries missing from the template, units not present and units that are
                        // not BattleStageUnit are all skipped without any message.
                        BattleStageUnit unit        = StageUnitManager.Instance.GetStageUnit (metadata.ToObjectType (), metadata.id) as BattleStageUnit;
                        if (unit != null)
                            unit.InvisibleFromAI    = invisibleFromAI;
                    }
                }
                else
                {
                    Console.Error.WriteLine (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(992132), _owner);
                }
            }

            _Complete ();
        }

        protected override void         _PrepareRecycle ()
        {
        }
    }
}

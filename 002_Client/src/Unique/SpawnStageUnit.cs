/*
 * When the current difficulty passes the descriptor mask, spawns each listed stage unit through
 * the owning StageProxy with the descriptor's repeatSpawn setting. Entries missing from the stage
 * template are skipped. Each spawn result goes to _OnSpawnStageUnit, and the action completes
 * during start in every case.
 */
using System.Collections.Generic;
using Client.Stages;
using Metadata;
using Unique.Stages;
using Unique.StageUnits;

namespace Unique
{
    public class SpawnStageUnit : ActionBase<SpawnStageUnitDescriptor>
    {
        public SpawnStageUnit()
        {
        }

        protected override void         _OnStart ()
        {
            bool levelOK                        = (((int)ClientStageManager.Instance.CurrentDifficulty & _descriptor.levelDifficultyMask) != 0);
            if (levelOK)
            {
                StageProxy st                   = _owner as StageProxy;
                if (st != null)
                {
                    List<ObjectMeta> list       = _descriptor.metaList;
                    Stage stage                 = st.Stage;
                    for (int i = 0; i < list.Count; ++i)
                    {
                        StageUnitMetadataType type  = list[i].metaType;
                        int id                      = list[i].id;
                        StageUnitMetadata metadata  = stage.template.GetStageUnitMetadata (type, id);
                        if (metadata == null)   continue;

                        StageUnit unit              = st.SpawnStageUnit (metadata, _descriptor.repeatSpawn);
                        _OnSpawnStageUnit (unit);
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

        /// <summary>
        /// Hook for subclasses, called once per spawned entry in list order with whatever
        /// SpawnStageUnit returned; it does nothing here.
        /// </summary>
        protected virtual void          _OnSpawnStageUnit (StageUnit stageUnit)
        {
        }
    }
}

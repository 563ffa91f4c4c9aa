/*
 * Tracks which registered area units an actor has entered. Areas are registered by ID from the
 * current stage's metadata. Each Tick tests the actor's world position against every area not yet
 * reached, and a reached area stays reached until Clear. SetActor clears everything, so areas must
 * be registered after it.
 */
using System.Collections.Generic;
using Unique.StageUnits;
using Unique.Stages;
using Metadata;


namespace Unique.AIEngine.Planners
{
    public class ArrivedAreaRecorder
    {
        private StageUnit _actor;
        private HashSet<int> _arrivedAreaUnits;
        private Dictionary<int, MathUtility.IShape> _areas;

        public ArrivedAreaRecorder()
        {
            _arrivedAreaUnits = new HashSet<int>();
            _areas = new Dictionary<int, MathUtility.IShape>();
        }

        public void SetActor(StageUnit actor)
        {
            Clear();
            _actor = actor;
        }

        /// <summary>
        /// IDs without area-unit metadata in the current stage are ignored, and an ID already
        /// registered keeps its first shape instance.
        /// </summary>
        public void AddArrivable(int areaUnitID)
        {
            AreaUnitMetadata meta =
                StageManager.Instance.CurrentStage.template.GetStageUnitMetadata(StageUnitMetadataType.AreaUnit,
                    areaUnitID) as AreaUnitMetadata;
            if (meta != null)
            {
                if (!_areas.ContainsKey(areaUnitID))
                {
                    _areas.Add(areaUnitID, meta.shape3d.CreateInstance());
                }
            }
        }

        public bool IsArrived(int areaUnitID)
        {
            return _arrivedAreaUnits.Contains(areaUnitID);
        }

        /// <summary>
        /// Marks the area reached without a position test, whether or not it was registered.
        /// </summary>
        public void FastForward(int areaUnitID)
        {
            _arrivedAreaUnits.Add(areaUnitID);
        }

        /// <summary>
        /// Does nothing until an actor is set; areas already reached are skipped, so the shape test
        /// only runs for pending ones.
        /// </summary>
        public void Tick()
        {
            if (_actor != null)
            {
                var enumerator = _areas.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    int areaID = enumerator.Current.Key;
                    if (_arrivedAreaUnits.Contains(areaID) == false)
                    {
                        MathUtility.IShape shape = enumerator.Current.Value;
                        var position = _actor.GetTransformObject().GetPosition(UnityEngine.Space.World);
                        if (MathUtility.PointInRegion(ref position, shape))
                        {
                            _arrivedAreaUnits.Add(areaID);
                        }
                    }
                }
            }
        }

        public void Clear()
        {
            _actor = null;
            _arrivedAreaUnits.Clear();
            _areas.Clear();
        }
    }
}

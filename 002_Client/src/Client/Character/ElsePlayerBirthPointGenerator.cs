/*
 * Chooses a spawn position for another player in the current stage. Each template birth point from
 * index `from` onward gets weight 1 and tolerance 3. RandomUtility.Random picks one of them by
 * weight, and RandomUtility.RandomInRing takes a point around it using that tolerance. The result
 * is passed through NavUtility.FixPoint before being returned.
 */
using UnityEngine;


using Unique;
using Unique.StageUnits;
using Unique.Navigation;

using Client.Stages;


namespace Client.Character
{
    [Lua.Wrappable]
    public static class ElsePlayerBirthPointGenerator
    {
        public static Vector3 GenerateBirthPoint(int from)
        {
            var birthPoints = ClientStageManager.Instance.CurrentClientStage.template.PlayerBirthPoints;
            // Sized to every birth point, but only the entries from index `from` onward are filled
            // by the loop.
            var weightedBirthPoints = new WeightedBirthPoint[birthPoints.Length];
            for (; from < birthPoints.Length; from++)
            {
                var weightedBirthPoint = new WeightedBirthPoint
                {
                    position = birthPoints[from].position,
                    tolerance = 3f,
                    weight = 1f
                };
                weightedBirthPoints[from] = weightedBirthPoint;
            }
            var index = RandomUtility.Random(weightedBirthPoints, "Single");
            var selected = RandomUtility.RandomInRing(weightedBirthPoints[index].position, weightedBirthPoints[index].tolerance);
            return NavUtility.FixPoint(selected);
        }
        
        /// <summary>
        /// Exposes a birth point's weight to RandomUtility.Random through IWeightedObject.
        /// </summary>
        private class WeightedBirthPoint : RandomUtility.IWeightedObject
        {
            public Vector3 position;
            
            public float tolerance;
            
            public float weight;
            
            public WeightedBirthPoint()
            {
                position = Vector3.zero;
            }

            public float GetWeight()
            {
                return weight;
            }
        }
    }
}

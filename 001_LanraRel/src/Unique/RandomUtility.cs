/*
 * Picks a random index by weight, either from integer weights or from float weights computed per
 * item, and picks a random point on a horizontal ring.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Unique
{
	public class RandomUtility
	{
		/// <summary>
		/// 根据随机数权值随机
		/// </summary>
		/// <param name="weightList">Weight list.</param>
		public static int Random(List<int> weightList)
		{
			// A null or empty list gives -1.
			if (weightList == null || weightList.Count == 0)
				return -1;

			int chosenIndex = -1;
			int sum = 0;
			//remove negative
			for (int i = 0; i < weightList.Count; i++)
			{
				var weight = weightList[i];
				if (weight < 0)
				{
					// Negative weights are set to zero in the caller's own list, not in a copy.
					weightList[i] = 0;
				}
				sum += weightList[i];
			}
			// The integer Range excludes its upper bound, so random lies in [0, sum); if every
			// weight is zero, Range(0, 0) gives 0, no index passes 0 < 0, and -1 is returned.
			int random = UnityEngine.Random.Range(0, sum);
			sum = 0;
			for (int i = 0; i < weightList.Count; i++)
			{
				// Running sums mark each index's slice: weights [2, 0, 3] give sums 2, 2, 5, so
				// random 0–1 picks index 0 and 2–4 picks index 2; the zero-weight index never
				// wins.
				sum += weightList[i];
				if (random < sum)
				{
					chosenIndex = i;
					break;
				}
			}
			return chosenIndex;
		}

		/// <summary>
        /// Given a list of weights, randomly pick an index from the list and return.
        /// </summary>
        /// <param name="list">A list of objects to be picked from</param>
        /// <param name="weightComputer">A delegate that computes the weight of a </param>
        /// <param name="caller"></param>
        /// <returns></returns>
		public static int Random<T>(IList<T> list, System.Func<T, float> weightComputer, object caller)
        {
            // Negative weights are logged and left out of the total, and the second loop skips
            // them too.
            float maxWeighted = 0.0f;

            int count = list.Count;
            for (int i = 0; i < count; ++i)
            {
                float weight = weightComputer(list[i]);
                if (weight < 0)
                {
                    AssetBundleLoader.LogUtility.LogWarning(caller, "Weight of index #" + i + " is negative: " + weight);
                    continue;
                }

                maxWeighted += weight;
            }

            // With no usable weight, index 0 is returned after a warning.
            if (Mathf.Approximately(maxWeighted, 0.0f))
            {
                AssetBundleLoader.LogUtility.LogWarning(caller, "Total weight is zero, no valid weight available...");
                return 0;
            }

            if (maxWeighted < 0)
            {
                AssetBundleLoader.LogUtility.LogWarning(caller, "Total weight < 0, invalid total weight : " + maxWeighted);
                return 0;
            }

            int result = 0;

            float random = MathUtility.RandomSingle();
            float currentRoom = 0.0f;
            for (; result < count; ++result)
            {
                float weight = weightComputer(list[result]);
                if (weight <= 0)
                    continue;

                // Each positive weight gets a slice of its share of the total: weights [1, 3] give
                // slices [0, 0.25] and [0.25, 1].
                float roomSize = weight / maxWeighted;
                if (currentRoom <= random && random <= currentRoom + roomSize)
                {
                    break;
                }

                currentRoom += roomSize;
            }

            // If no slice matches, the loop ends at count, and this clamps the result to the last
            // index.
            return Mathf.Min(result, count - 1);
        }

        public static int Random<T>(IList<T> list, object caller) where T : IWeightedObject
        {
            // Reuses one cached delegate per T that reads GetWeight.
            return Random<T>(list, WeightComputer<T>.computer, caller);
        }

        private static class WeightComputer<T> where T : IWeightedObject
        {
            public static System.Func<T, float> computer = obj => obj.GetWeight();
        }

        public interface IWeightedObject
        {
            float GetWeight();
        }

        public static Vector3 RandomInRing(Vector3 center, float outter, float inner=0)
        {
            // The radius is drawn uniformly between inner and outter, and the angle covers a full
            // turn in the XZ plane, so y stays at center.y.
            float rad = UnityEngine.Random.Range(inner, outter);
	        float angle = UnityEngine.Random.Range(0, 2*Mathf.PI);
		    Vector3 seed = new Vector3(Mathf.Cos(angle), 0, Mathf.Sin(angle));
		    return center + seed*rad;
        }
	}
}

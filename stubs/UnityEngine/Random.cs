// Stand-in for Unity's engine: UnityEngine.Random, a seeded generator.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random s_random = new System.Random();

		public static int seed { set { InitState(value); } }
		public static void InitState(int seed) { lock (typeof(Random)) s_random = new System.Random(seed); }

		static double Next() { lock (typeof(Random)) return s_random.NextDouble(); }

		/// <summary>A float in [0, 1].</summary>
		public static float value { get { return (float)Next(); } }

		/// <summary>A float in [min, max].</summary>
		public static float Range(float min, float max) { return min + (float)Next() * (max - min); }

		/// <summary>An int in [min, max) (min when max &lt;= min).</summary>
		public static int Range(int min, int max)
		{
			if (max <= min) return min;
			return min + (int)(Next() * (max - min));
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				float angle = Range(0f, 2f * Mathf.PI);
				float r = Mathf.Sqrt(value);
				return new Vector2(Mathf.Cos(angle) * r, Mathf.Sin(angle) * r);
			}
		}
	}
}

// Stand-in for the UnityEngine API: Random, one seedable process-wide generator.
namespace UnityEngine
{
	/// <summary>
	/// Draws from System.Random seeded with 0, so its sequences differ from Unity's for the same
	/// seed.
	/// </summary>
	public static class Random
	{
		private static System.Random s_random = new System.Random(0);

		public static void InitState(int seed)
		{
			s_random = new System.Random(seed);
		}

		public static int Range(int min, int max)
		{
			if (min == max)
				return min;
			if (max < min)
				return max + 1 + s_random.Next(min - max);
			return min + (int)(s_random.NextDouble() * ((long)max - min));
		}

		public static float Range(float min, float max)
		{
			return min + (float)(s_random.Next(0, 16777217) / 16777216.0) * (max - min);
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				double angle = s_random.NextDouble() * 2.0 * System.Math.PI;
				double radius = System.Math.Sqrt(s_random.NextDouble());
				return new Vector2((float)(radius * System.Math.Cos(angle)), (float)(radius * System.Math.Sin(angle)));
			}
		}
	}
}

/*
 * Holds the Gilgamesh boss tuning for each difficulty: a total Health and four arrays of five
 * entries each, the same count as the firing-state lists GilgameshFormation gives the boss. Every
 * array property is expression-bodied, so each read returns a newly built array, and changing one
 * never affects later reads.
 */
namespace Assets.Scripts.System.Level.FormationFactories.Objects.Bosses
{
	public abstract class GilgameshConfig
	{
		/// <summary>
		/// In every subclass these values fall strictly and end at 0.
		/// </summary>
		public abstract int[] HealthStages { get; }
		public abstract float[] IntervalBetweenFirings { get; }
		public abstract float[] IntervalVisible { get; }
		public abstract float[] IntervalInvisible { get; }
		public abstract int Health { get; }
	}

	public class GilgameshEasy : GilgameshConfig
	{
		public override int[] HealthStages => new [] {
			90, 80, 60, 40, 0
		};

		public override float[] IntervalBetweenFirings => new [] {
			6f, 5f, 4f, 2f, 1f
		};

		public override float[] IntervalVisible => new [] {
			13f, 8f, 8f, 7f, 7f
		};

		public override float[] IntervalInvisible => new [] {
			3f, 3f, 4f, 5f, 5f
		};

		public override int Health => 3200;
	}

	/// <summary>
	/// Very easy matches Easy in Health and in all three interval arrays. Only HealthStages differ,
	/// each entry half of Easy's: 90 becomes 45, 80 becomes 40, and so on.
	/// </summary>
	public class GilgameshVeryEasy : GilgameshConfig
	{
		public override int[] HealthStages => new [] {
			45, 40, 30, 20, 0
		};

		public override float[] IntervalBetweenFirings => new [] {
			6f, 5f, 4f, 2f, 1f
		};

		public override float[] IntervalVisible => new [] {
			13f, 8f, 8f, 7f, 7f
		};

		public override float[] IntervalInvisible => new [] {
			3f, 3f, 4f, 5f, 5f
		};

		public override int Health => 3200;
	}

	public class GilgameshMedium : GilgameshConfig
	{
		public override int[] HealthStages => new [] {
			90, 80, 70, 45, 0
		};

		public override float[] IntervalBetweenFirings => new [] {
			5f, 4f, 3.5f, 2f, 0.75f
		};

		/// <summary>
		/// The bare integers become float because the 10f entry makes float the array's element
		/// type.
		/// </summary>
		public override float[] IntervalVisible => new [] {
			10f, 8, 7, 6, 5
		};

		public override float[] IntervalInvisible => new [] {
			3f, 3, 4, 5, 3
		};

		public override int Health => 7400;
	}

	public class GilgameshHard : GilgameshConfig
	{
		public override int[] HealthStages => new [] {
			90, 80, 70, 45, 0
		};

		public override float[] IntervalBetweenFirings => new [] {
			3.5f, 3f, 2.5f, 1.5f, 0.5f
		};

		public override float[] IntervalVisible => new [] {
			10f, 8, 7, 5, 4
		};

		public override float[] IntervalInvisible => new [] {
			3f, 3, 4, 4, 4
		};

		public override int Health => 13000;
	}

	public class GilgameshVeryHard : GilgameshConfig
	{
		public override int[] HealthStages => new [] {
			90, 80, 70, 45, 0
		};

		/// <summary>
		/// The shortest gaps of any tier, falling to 0.1 in the last entry, against 1, 1, 0.75 and
		/// 0.5 in the other tiers.
		/// </summary>
		public override float[] IntervalBetweenFirings => new [] {
			3f, 2.5f, 2, 0.8f, 0.1f
		};

		public override float[] IntervalVisible => new [] {
			10f, 8f, 6f, 4f, 3f
		};

		public override float[] IntervalInvisible => new [] {
			3f, 3f, 4f, 4f, 3f
		};

		public override int Health => 35000;
	}
}

/*
 * A fluent builder that the pattern factories drive. Clear starts a new ProjectilePattern, and
 * SetNumberOfProjectiles allocates its arrays. Each Set* method returns one of five property
 * builders, and that builder returns this one so the chain can continue. The count must come
 * first, because every property builder loops over those arrays. Weapons and angles must come
 * before speeds and lifetimes, since those scale the cloned weapons per layer. Build returns the
 * live pattern; only the next Clear detaches it.
 */
using Assets.Scripts.System.Factories.Weapons.Patterns;
using Assets.Scripts.System.Factories.Weapons.Patterns.PropertyBuilders;

namespace Assets.Scripts.System.Factories.Weapons.Patterns
{
	public class ProjectilePatternBuilder
	{
		public ProjectilePattern ProjectilePattern;
		/// <summary>
		/// Incremented by the angles builder each time a slot takes the first angle of its list.
		/// </summary>
		public float NumberOfLayers;
		/// <summary>
		/// Number of angles in one layer. Speeds and lifetimes divide the slot index by it; it is 0
		/// after Clear until Radial or Sequential sets it.
		/// </summary>
		public float MaxNumberOfProjectilesInALayer;
		
		private readonly ProjectilePatternAnglesBuilder _anglesBuilder;
		private readonly ProjectilePatternSpeedsBuilder _speedsBuilder;
		private readonly ProjectilePatternLifetimesBuilder _lifetimesBuilder;
		private readonly ProjectilePatternOffsetsBuilder _offsetsBuilder;
		private readonly ProjectilePatternWeaponsBuilder _weaponsBuilder;

		public ProjectilePatternBuilder()
		{
			_anglesBuilder = new ProjectilePatternAnglesBuilder(this);
			_speedsBuilder = new ProjectilePatternSpeedsBuilder(this);
			_lifetimesBuilder = new ProjectilePatternLifetimesBuilder(this);
			_offsetsBuilder = new ProjectilePatternOffsetsBuilder(this);
			_weaponsBuilder = new ProjectilePatternWeaponsBuilder(this);
		}
		/// <summary>
		/// ProjectilePattern stays null until the first Clear, so Clear must run before
		/// SetNumberOfProjectiles.
		/// </summary>
		public void Clear()
		{
			ProjectilePattern = new ProjectilePattern();
			NumberOfLayers = 0;
			MaxNumberOfProjectilesInALayer = 0;
		}
		public ProjectilePatternBuilder SetNumberOfProjectiles(int numberOfProjectiles)
		{
			ProjectilePattern.NumberOfProjectiles = numberOfProjectiles;
			ProjectilePattern.Weapons = new Models.Weapons.Weapon[numberOfProjectiles];
			ProjectilePattern.Rotations = new UnityEngine.Quaternion[numberOfProjectiles];
			ProjectilePattern.FiringPointOffsets = new float[numberOfProjectiles];
			return this;
		}
		public ProjectilePatternWeaponsBuilder SetWeapon()
		{
			return _weaponsBuilder;
		}
		public ProjectilePatternOffsetsBuilder SetOffsets()
		{
			return _offsetsBuilder;
		}
		public ProjectilePatternAnglesBuilder SetAngles()
		{
			return _anglesBuilder;
		}
		public ProjectilePatternSpeedsBuilder SetSpeeds()
		{
			return _speedsBuilder;
		}
		public ProjectilePatternLifetimesBuilder SetLifetimes()
		{
			return _lifetimesBuilder;
		}
		public ProjectilePattern Build()
		{
			return ProjectilePattern;
		}
	}
}

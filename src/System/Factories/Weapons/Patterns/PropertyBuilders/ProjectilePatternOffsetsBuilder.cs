/*
 * Writes one firing offset for every slot. None writes 0 and Radial writes the given radius, so
 * Radial(0f) gives the same offsets as None. The arrays must already exist from
 * SetNumberOfProjectiles.
 */
namespace Assets.Scripts.System.Factories.Weapons.Patterns.PropertyBuilders
{
	public class ProjectilePatternOffsetsBuilder
	{
		private ProjectilePatternBuilder _patternBuilder;
		public ProjectilePatternOffsetsBuilder(ProjectilePatternBuilder patternBuilder)
		{
			_patternBuilder = patternBuilder;
		}
		public ProjectilePatternBuilder None()
		{
			for (var i = 0; i < _patternBuilder.ProjectilePattern.NumberOfProjectiles; i++)
			{
				_patternBuilder.ProjectilePattern.FiringPointOffsets[i] = 0;
			}
			return _patternBuilder;
		}
		public ProjectilePatternBuilder Radial(float radius)
		{
			for (var i = 0; i < _patternBuilder.ProjectilePattern.NumberOfProjectiles; i++)
			{
				_patternBuilder.ProjectilePattern.FiringPointOffsets[i] = radius;
			}
			return _patternBuilder;
		}
	}
}

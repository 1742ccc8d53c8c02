/*
 * Multiplies each slot's projectile lifetime by the base class's per-layer multiplier. With a
 * layer size of 2 and arguments (1, 0.25), slots 0 and 1 keep their lifetime and slots 2 and 3 get
 * 1.25 times it. Weapons and angles must already be set.
 */
using UnityEngine;

namespace Assets.Scripts.System.Factories.Weapons.Patterns.PropertyBuilders
{
    public class ProjectilePatternLifetimesBuilder : ProjectilePatternWeaponPropertyBuilder
    {
        public ProjectilePatternLifetimesBuilder(ProjectilePatternBuilder patternBuilder) : base(patternBuilder)
        {}

        public ProjectilePatternBuilder SequentialPerLayer(float initialLifetime, float stepLifetime)
        {
            for (var i = 0; i < PatternBuilder.ProjectilePattern.NumberOfProjectiles; i++)
            {
                var multiplier = GetMultiplierForSequentialPerLayer(i, initialLifetime, stepLifetime);

                PatternBuilder.ProjectilePattern.Weapons[i].Projectile.Lifetime *= multiplier;
            }
            return PatternBuilder;
        }
    }
}

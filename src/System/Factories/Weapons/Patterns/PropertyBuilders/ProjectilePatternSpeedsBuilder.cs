/*
 * Multiplies each slot's projectile speed by initial × (1 + layer × step). Arc uses (1, 1) with
 * five angles per layer, so slots 0 to 4 keep their speed and slots 5 to 9 double it. Weapons and
 * angles must be set first.
 */
using UnityEngine;

namespace Assets.Scripts.System.Factories.Weapons.Patterns.PropertyBuilders
{
    public class ProjectilePatternSpeedsBuilder : ProjectilePatternWeaponPropertyBuilder
    {
        public ProjectilePatternSpeedsBuilder(ProjectilePatternBuilder patternBuilder) : base(patternBuilder)
        { }

        public ProjectilePatternBuilder SequentialPerLayer(float initialSpeed, float stepSpeed)
        {
            for (var i = 0; i < PatternBuilder.ProjectilePattern.NumberOfProjectiles; i++)
            {
                var multiplier = GetMultiplierForSequentialPerLayer(i, initialSpeed, stepSpeed);

                PatternBuilder.ProjectilePattern.Weapons[i].Projectile.Speed *= multiplier;
            }
            return PatternBuilder;
        }
    }
}

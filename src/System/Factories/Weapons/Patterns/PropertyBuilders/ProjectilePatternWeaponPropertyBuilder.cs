/*
 * Base class for builders that scale a weapon property layer by layer, using the parent builder's
 * layer size.
 */
using UnityEngine;

namespace Assets.Scripts.System.Factories.Weapons.Patterns.PropertyBuilders
{
    public class ProjectilePatternWeaponPropertyBuilder
    {
        protected ProjectilePatternBuilder PatternBuilder;

        public ProjectilePatternWeaponPropertyBuilder(ProjectilePatternBuilder patternBuilder)
        {
            PatternBuilder = patternBuilder;
        }

        /// <summary>
        /// The index is divided by the float layer size and floored to get the layer, and the
        /// result is initialValue × (1 + layer × step). With size 18, i = 20 falls in layer 1, so
        /// (1, 0.3) gives 1.3. A size of 0 or less is logged as an error, and the method continues.
        /// </summary>
        protected float GetMultiplierForSequentialPerLayer(int i, float initialValue, float step)
        {
            if (PatternBuilder.MaxNumberOfProjectilesInALayer <= 0)
            {
                Debug.LogError("PatternBuilder.MaxNumberOfProjectilesInALayer has not been defined when building the projectile pattern.");
            }
            var layer = Mathf.Floor(i / PatternBuilder.MaxNumberOfProjectilesInALayer);
            return initialValue * (1 + layer * step);
        }
    }
}

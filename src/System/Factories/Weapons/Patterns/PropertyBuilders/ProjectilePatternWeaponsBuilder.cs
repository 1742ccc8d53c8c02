/*
 * Fills every weapon slot with the result of its own Weapon.Clone call on the given weapon.
 */
using UnityEngine;
using Assets.Scripts.System.Factories.Weapons.Patterns;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Factories.Weapons.Patterns.PropertyBuilders
{
    public class ProjectilePatternWeaponsBuilder
    {
        private ProjectilePatternBuilder _patternBuilder;
        public ProjectilePatternWeaponsBuilder(ProjectilePatternBuilder patternBuilder)
        {
            _patternBuilder = patternBuilder;
        }
        /// <summary>
        /// Must follow SetNumberOfProjectiles, which allocates Weapons. The speed and lifetime
        /// builders later multiply values on each slot's projectile in place.
        /// </summary>
        public ProjectilePatternBuilder AllEqual(Weapon weapon)
        {
            for (var i = 0; i < _patternBuilder.ProjectilePattern.NumberOfProjectiles; i++)
            {
                _patternBuilder.ProjectilePattern.Weapons[i] = Weapon.Clone(weapon);
            }
            return _patternBuilder;
        }
    }
}

/*
 * Builds a ProjectilePattern for a weapon from a pattern name and a projectile count.
 */
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Factories.Weapons.Patterns.ProjectileFactory
{
    public interface IProjectilePatternFactory
    {
        ProjectilePattern Get(Weapon weapon, string pattern, int numberOfProjectiles);
    }
}

/*
 * Picks a pattern factory from weapon.Type and hands the named pattern to it; Laser uses the
 * cannon factory. Each call creates a new factory, and with it a new builder, held in the field
 * until the next call. A type with no case logs an error and returns null.
 */
using UnityEngine;
using Assets.Scripts.System.Factories.Weapons.Patterns.ProjectileFactory;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Factories.Weapons.Patterns
{
    public class ProjectilePatternFactory
    {
        private IProjectilePatternFactory _projectilePatternFactory;

        public ProjectilePattern Get(Weapon weapon, string pattern, int numberOfProjectiles)
        {
            switch (weapon.Type)
            {
                case WeaponType.Cannon:
                    _projectilePatternFactory = new CannonPatternFactory();
                    break;
                case WeaponType.Grenade:
                    _projectilePatternFactory = new GrenadePatternFactory();
                    break;
                case WeaponType.Missile:
                    _projectilePatternFactory = new MissilePatternFactory();
                    break;
                case WeaponType.SpawnerGrenade:
                    _projectilePatternFactory = new SpawnerGrenadePatternFactory();
                    break;
                case WeaponType.Laser:
                    _projectilePatternFactory = new CannonPatternFactory();
                    break;
                default:
                    Debug.LogError("Pattern factory for projectiles of type '" + weapon.Projectile.Subweapon.Type + "' has not been created.");
                    return null;
            }

            return _projectilePatternFactory.Get(weapon, pattern, numberOfProjectiles);
        }
    }
}

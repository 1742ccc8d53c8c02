/*
 * On a lucky hit by the player's projectile on an enemy, spawns a zero-speed weapon of the
 * configured type near that enemy. Nothing is spawned if the projectile is marked as created by a
 * feature.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class PlayerProjectileHitSpawnsWeaponBase : StochasticProjectileHitOneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly WeaponType _weaponType;

        protected PlayerProjectileHitSpawnsWeaponBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float baseProbability, WeaponType weaponType) :
            base(perkAvailabilityConfiguration, baseProbability)
        {
            _weaponType = weaponType;
        }

        [Inject]
        public WeaponController WeaponController { get; set; }
        [Inject]
        public InjectionProxy<SpawnController> SpawnControllerProxy { get; set; }

        protected override void OnEnemyHitByProjectileWasLucky(ProjectileCollisionEventArgs e)
        {
            if (e.ProjectileView.Information != null
                && e.ProjectileView.Information.CreatedByFeature)
                return;

            var weapon = WeaponController.GetReadyToFireWeapon(_weaponType, Config.Spacecraft.Ram);

            // With zero speed, the spawned projectile does not travel from its spawn point.
            weapon.Projectile.Speed = 0;

            // Grenade and spawner-grenade types get the "DamageAll" label, and every other type
            // gets "Player". The helper receives this label with a 0.3 offset around the hit
            // enemy's game object.
            var weaponType = _weaponType == WeaponType.SpawnerGrenade || _weaponType == WeaponType.Grenade ? "DamageAll" : "Player";

            PerkHelpers.FireWeaponWithOriginRandomOffset(SpawnControllerProxy.Proxy, weapon, e.SpacecraftView.gameObject, Config.GameObject, 0.3f, weaponType, GetType().Name);
        }
    }
}

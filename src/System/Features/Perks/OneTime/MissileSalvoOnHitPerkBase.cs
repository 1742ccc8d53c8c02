/*
 * On a lucky player hit, fires one salvo of torpedo missiles per active copy, starting left of
 * -WorldSize.x. WeaponController supplies the missile, and its projectile damage is replaced with
 * the constructor's value. The spawn controller places each copy rotated -90 degrees about z, with
 * the player's game object as owner.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class MissileSalvoOnHitPerkBase : StochasticProjectileHitOneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly int _numberOfMissilesPerSalvo;
        private readonly float _damage;
        private const float HorizontalOffset = 0.2f;
        private const float CountHorizontalOffset = 1f;
        private const float VerticalOffset = 0.2f;

        protected MissileSalvoOnHitPerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float baseProbability, int numberOfMissilesPerSalvo, float damage) :
            base(perkAvailabilityConfiguration, baseProbability)
        {
            _numberOfMissilesPerSalvo = numberOfMissilesPerSalvo;
            _damage = damage;
        }

        [Inject]
        public WeaponController WeaponController { get; set; }
        [Inject]
        public InjectionProxy<SpawnController> SpawnControllerProxy { get; set; }

        protected override void OnPlayerHitByProjectileWasLucky(ProjectileCollisionEventArgs e)
        {
            var missile = WeaponController.GetWorstWeapon(
                WeaponType.Missile,
                Config.Spacecraft.Ram,
                WeaponSubType.Torpedo);

            missile.Projectile.Damage = _damage;
            // The missiles spread over a height of 1.8 × WorldSize.y. With WorldSize (5, 3) and 3
            // missiles, distance is 1.8, so the first salvo sits at (-5.2, 1.2), (-5.4, -0.6) and
            // (-5.6, -2.4). Each further salvo shifts 1 left and 0.2 down. With 0 missiles, the
            // inner loop never runs.
            var distance = ScreenHelpers.WorldSize.y * 1.8f / _numberOfMissilesPerSalvo;
            var missileSpawner = SpawnControllerProxy.Proxy;

            for (var time = 0; time < ActiveCount; time++)
            {
                for (var i = 1; i <= _numberOfMissilesPerSalvo; i++)
                {
                    var position = new Vector2(
                        -ScreenHelpers.WorldSize.x - (i * HorizontalOffset) - time * CountHorizontalOffset,
                        ScreenHelpers.WorldSize.y - (i * distance) - time * VerticalOffset);

                    // The same missile object goes to every spawn call, with the player's tag and
                    // this type's name as creator.
                    missileSpawner.SpawnWeapon(missile, position, Quaternion.Euler(0, 0, -90), Config.GameObject, Config.GameObject.tag, new ProjectileInformation { Creator = GetType().Name });
                }
            }
        }
    }
}

/*
 * One-shot salvo of torpedo missiles from all four screen edges. Activate locks the consumable and
 * fetches the worst Torpedo-subtype missile for the player's Ram, then sets its damage. It spawns
 * the vertical group and then the horizontal group, four missiles per loop pass, and calls
 * Deactivate at once so the consumable can be used again.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Features.Consumables.Generic
{
    public class MissileBarrageConsumableBase : DisableWhileActiveConsumable<SpacecraftFeatureConfig>
    {
        private readonly int _numberOfVerticalMissilesPerSalvo;

        private readonly int _numberOfHorizontalMissilesPerSalvo;

        private readonly float _damage;

        private Weapon _missile;

        /// <summary>
        /// Random extra distance from 0 to 1, added beyond the screen size for each missile.
        /// </summary>
        private readonly Interval _randomRange = new Interval() { End = 1f, Start = 0f };

        protected MissileBarrageConsumableBase(int numberOfVertical, int numberOfHorizontal, int damage)
        {
            _numberOfVerticalMissilesPerSalvo = numberOfVertical;
            _numberOfHorizontalMissilesPerSalvo = numberOfHorizontal;
            _damage = damage;
        }


        [Inject] public InjectionProxy<SpawnController> SpawnControllerProxy { get; set; }

        [Inject] public WeaponController WeaponController { get; set; }

        public override void Activate()
        {
            base.Activate();
            _missile = WeaponController.GetWorstWeapon(WeaponType.Missile, Config.Spacecraft.Ram, WeaponSubType.Torpedo,
                false);
            _missile.Projectile.Damage = _damage;

            // Spacing along x. For MissileBarrageConsumable, 60 / 4f = 15, so step = WorldSize.x /
            // 15. The loop bound uses integer division, so a count of 10 gives step = size / 2.5
            // but only 2 passes and 8 missiles.
            var step = ScreenHelpers.WorldSize.x / (_numberOfVerticalMissilesPerSalvo / 4f);
            for (var i = 1; i <= _numberOfVerticalMissilesPerSalvo / 4; ++i)
            {
                // Each pass i spawns four missiles. Two go below (dir -1, rotation 0) at x =
                // -step·i and +step·i, and two go above (dir 1, rotation 180) shifted by half a
                // step. With step 1 and i = 1: below at -1 and 1, above at -0.5 and 1.5.
                SpawnVerticalMissile(step, i, 0, -1);
                SpawnVerticalMissile(-step, i, 0, -1);
                SpawnVerticalMissile(step, i, 180, 1, step / 2);
                SpawnVerticalMissile(-step, i, 180, 1, step / 2);
            }

            // The same layout on the sides: 40 / 4f = 10, so step = WorldSize.y / 10, and 10
            // passes spawn 40 missiles.
            step = ScreenHelpers.WorldSize.y / (_numberOfHorizontalMissilesPerSalvo / 4f);
            for (var i = 1; i <= _numberOfHorizontalMissilesPerSalvo / 4; ++i)
            {
                // dir -1 places a missile at negative x with rotation 270, and dir 1 at positive x
                // with rotation 90. y follows the same -step·i plus half-step pattern as the
                // vertical set.
                SpawnHorizontalMissile(step, i, 270, -1);
                SpawnHorizontalMissile(-step, i, 270, -1);
                SpawnHorizontalMissile(step, i, 90, 1, step / 2);
                SpawnHorizontalMissile(-step, i, 90, 1, step / 2);
            }

            // Called immediately because all missiles are already spawned, which restores
            // CanActivate right away.
            Deactivate();
        }

        /// <summary>
        /// y = (WorldSize.y + rand) · dir puts the missile past the top or bottom by the screen
        /// height plus the random extra. The player's GameObject and tag are passed as owner, and
        /// the class name as creator.
        /// </summary>
        private void SpawnVerticalMissile(float step, int i, int rotation, int dir, float offset = 0)
        {
            var rand = Random.Range(_randomRange.Start, _randomRange.End);
            SpawnControllerProxy.Proxy.SpawnWeapon(_missile, new Vector2(-step * i + offset,
                    (ScreenHelpers.WorldSize.y + rand) * dir), Quaternion.Euler(0, 0, rotation), Config.GameObject,
                Config.GameObject.tag, new ProjectileInformation()
                {
                    Creator = GetType().Name
                }, false);
        }

        private void SpawnHorizontalMissile(float step, int i, int rotation, int dir, float offset = 0)
        {
            var rand = Random.Range(_randomRange.Start, _randomRange.End);
            SpawnControllerProxy.Proxy.SpawnWeapon(_missile, new Vector2((ScreenHelpers.WorldSize.x + rand) * dir,
                    -step * i + offset), Quaternion.Euler(0, 0, rotation), Config.GameObject, Config.GameObject.tag,
                new ProjectileInformation() { Creator = GetType().Name }, false);
        }
    }
}

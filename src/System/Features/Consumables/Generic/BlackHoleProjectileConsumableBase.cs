/*
 * Throws a black-hole grenade from the player's ship on each Activate and records every grenade it
 * spawns. This is not a DisableWhileActive consumable, so Activate can run repeatedly while the
 * list grows. Deactivate destroys the grenades that still exist and empties the list.
 */
using System.Collections.Generic;
using Assets.Scripts.Scenes.Components.Elements;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Features.Consumables.Generic
{
    public class BlackHoleProjectileConsumableBase : ConsumableBase<SpacecraftFeatureConfig>
    {
        private Weapon _weapon;

        private readonly string _weaponName;

        private readonly float _coreDamagePerTick;

        private readonly List<GameObject> _blackHolesGrenades = new List<GameObject>();

        protected BlackHoleProjectileConsumableBase(string weaponName, float coreDamagePerTick)
        {
            _weaponName = weaponName;
            _coreDamagePerTick = coreDamagePerTick;
        }

        [Inject] public InjectionProxy<SpawnController> SpawnControllerProxy { get; set; }

        [Inject] public WeaponController WeaponController { get; set; }

        public override void Activate()
        {
            var nuke = WeaponController.GetNewWeapon(_weaponName);
            nuke.Projectile.Damage = 10000; //1 hit instakill

            var spacecraftView = Config.GameObject.GetComponent<SpacecraftView>();

            // The lifetime comes from the fetched weapon's projectile, and the per-tick core
            // damage comes from the subclass, e.g. 800 for BlackHoleGrenadeConsumable.
            var o = SpawnControllerProxy.Proxy.SpawnBlackHoleGrenade(spacecraftView, nuke, nuke.Projectile.Lifetime, _coreDamagePerTick, null);
            _blackHolesGrenades.Add(o);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            foreach (var blackHolesGrenade in _blackHolesGrenades)
            {
                // Unity's overloaded check is false for grenades already destroyed, so only live
                // ones are destroyed here.
                if (blackHolesGrenade)
                {
                    blackHolesGrenade.GetComponent<BlackHoleView>().Destroy();
                }
            }

            // Cleared after the loop, because modifying a List during foreach throws.
            _blackHolesGrenades.Clear();
        }
    }
}

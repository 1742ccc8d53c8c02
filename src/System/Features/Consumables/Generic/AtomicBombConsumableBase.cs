/*
 * One-shot bomb. Each Activate fetches the weapon named after the AtomicBomb perk weapon,
 * overwrites its projectile damage with the value from the subclass, and fires it through
 * PerkHelpers with the player config and the class name as creator. Activate never touches
 * CanActivate, and there is no Deactivate override.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Features.Consumables.Generic
{
    public class AtomicBombConsumableBase : ConsumableBase<SpacecraftFeatureConfig>
    {
        private readonly float _damage;

        protected AtomicBombConsumableBase(float damage)
        {
            _damage = damage;
        }

        [Inject] public InjectionProxy<SpawnController> SpawnControllerProxy { get; set; }

        [Inject] public WeaponController WeaponController { get; set; }

        public override void Activate()
        {
            var atomicBomb = WeaponController.GetNewWeapon(PerkWeapons.AtomicBomb.ToString());

            // Set before firing, so the fired projectile carries this consumable's damage, e.g.
            // 550 for AtomicBombConsumable.
            atomicBomb.Projectile.Damage = _damage;
            var projectile = PerkHelpers.FireWeapon(SpawnControllerProxy.Proxy, atomicBomb, Config, "Untagged", GetType().Name);
        }
    }

}

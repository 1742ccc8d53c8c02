/*
 * For a set time, turns the player's object into a firing source for a short-range weapon that
 * fires all around it. Activate first runs the base activation. It then takes a fresh Vomit weapon
 * from WeaponController and overrides its cone, range and damage. It wraps the weapon in a
 * one-slot arsenal and hands it to a continuous-firing module on the configured GameObject. Last,
 * it starts the deactivation timer.
 */
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class VomitConsumable : DisableWhileActiveConsumable<SpacecraftFeatureConfig>
    {
        [Inject]
        public WeaponController WeaponController { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        public VomitConsumable()
        {
            Rarity = FeatureRarity.Rare;
            // Activate multiplies this by Time.timeScale before handing it to the firing module,
            // e.g. 6 × 0.5 = 3 at half speed.
            ActivationTime = 6f;
        }

        public override void Activate()
        {
            base.Activate();

            var w = WeaponController.GetNewWeapon(PerkWeapons.Vomit.ToString());
            // A 360-degree cone spreads shots all around the ship; cone, range and damage are set
            // on each newly fetched weapon.
            w.ConeAngle = 360;
            w.Projectile.Range = 5f;

            w.Projectile.Damage = 3f;

            var mWeapons = Config.GameObject.GetOrAddComponent<ContinuousFiringSourceFromPlayerWeaponsModuleView>();
            // The module needs the audio service before SetParameters starts it firing.
            mWeapons.Init(AudioService);

            var arsenal = new Arsenal {new WeaponSlot {Weapon = w, Slot = new Slot {X = 0, Y = 0}}};
            mWeapons.SetParameters(ActivationTime * Time.timeScale, arsenal, 0, GetType().Name);

            StartDeactivateTimer();
        }
    }
}

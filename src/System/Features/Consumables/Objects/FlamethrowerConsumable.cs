/*
 * Epic consumable that fires a flamethrower from the player for ActivationTime 12. Activate builds
 * a one-slot arsenal holding the Flamethrower perk weapon with a 75 cone angle. It gets or adds
 * the continuous-firing module on the player object and hands it the arsenal and a duration, then
 * starts the lock timer. Deactivate does only what DisableWhileActiveConsumable does.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Services;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class FlamethrowerConsumable : DisableWhileActiveConsumable<SpacecraftFeatureConfig>
    {
        public FlamethrowerConsumable()
        {
            Rarity = FeatureRarity.Epic;
            ActivationTime = 12;
        }

        [Inject] public WeaponController WeaponController { get; set; }

        [Inject] public IAudioService AudioService { get; set; }

        public override void Activate()
        {
            base.Activate();

            // generate fake weapon
            var perkWeaponName = PerkWeapons.Flamethrower.ToString();
            var flamethrower = WeaponController.GetNewWeapon(perkWeaponName);
            flamethrower.ConeAngle = 75;
            flamethrower.Projectile.Range = 0; // inf
            flamethrower.Projectile.Damage = 4; // added as a continuous damage

            //configure the module
            var continuousFiringModule = GameObjectHelpers.GetOrAddComponent<ContinuousFiringSourceFromPlayerWeaponsModuleView>(Config.GameObject);
            continuousFiringModule.Init(AudioService);

            // A single slot at X 0, Y 0.2, with no rotation set.
            var slot = new Slot() {X = 0, Y = 0.2f};
            var arsenal = new Arsenal
            {
                new WeaponSlot()
                {
                    Weapon = flamethrower,
                    Slot = slot
                }
            };

            // Same formula as StartDeactivateTimer, so at a time scale of 1 both the firing
            // duration and the lock get 12.
            continuousFiringModule.SetParameters(
                ActivationTime * Time.timeScale, 
                arsenal,
                0,
                GetType().Name);

            StartDeactivateTimer();
        }
    }
}

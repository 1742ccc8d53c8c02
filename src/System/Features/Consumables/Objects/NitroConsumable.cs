/*
 * Rare boost for ActivationTime 6. Activate mounts the Nitro perk weapon in a single slot rotated
 * 180 through the shared continuous-firing module, raises the player's speed by SpeedMult and
 * starts the timer. Deactivate lowers the speed by the same SpeedMult before the base restores
 * CanActivate.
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
using Assets.Scripts.System.Features.Perks;
using UnityEngine;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class NitroConsumable : DisableWhileActiveConsumable<SpacecraftFeatureConfig>
    {
        /// <summary>
        /// One constant feeds both IncreaseSpeed and DecreaseSpeed, so the two calls pair up.
        /// </summary>
        private const float SpeedMult = 0.5f;
        
        public NitroConsumable()
        {
            Rarity = FeatureRarity.Rare;
            ActivationTime = 6f;
        }

        [Inject] public WeaponController WeaponController { get; set; }

        [Inject] public IAudioService AudioService { get; set; }

        public override void Activate()
        {
            base.Activate();

            // generate fake weapon
            var perkWeaponName = PerkWeapons.Nitro.ToString();
            var flamethrower = WeaponController.GetNewWeapon(perkWeaponName);

            //configure the module
            var continuousFiringModule = GameObjectHelpers.GetOrAddComponent<ContinuousFiringSourceFromPlayerWeaponsModuleView>(Config.GameObject);
            continuousFiringModule.Init(AudioService);

            // Rotation 180 at Y 0, whereas the flamethrower slot is unrotated at Y 0.2.
            var slot = new Slot() { X = 0, Y = 0,  Rotation = 180 };
            var arsenal = new Arsenal
            {
                new WeaponSlot()
                {
                    Weapon = flamethrower,
                    Slot = slot
                }
            };

            // At a time scale of 1 the module gets 6, matching the lock timer.
            continuousFiringModule.SetParameters(
                ActivationTime * Time.timeScale,
                arsenal,
                0,
                GetType().Name);

            PerkHelpers.IncreaseSpeed(Config.Spacecraft, SpeedMult, 1);
            StartDeactivateTimer();
        }

        public override void Deactivate()
        {
            PerkHelpers.DecreaseSpeed(Config.Spacecraft, SpeedMult, 1);
            base.Deactivate();
        }
    }
}

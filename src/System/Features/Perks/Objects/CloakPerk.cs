/*
 * Cloaks the player and its drones while the player stands idle. Activate caches the ship view and
 * the drone module from Target. Every change reported by the PlayerController source then
 * re-checks firing, moving and consumable use. Cloaking is on only when all three are false. While
 * cloaked, each drone's weapons module is disabled, and it is re-enabled when cloaking ends.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Modules.Drone;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class CloakPerk : ObservablePerk<PlayerController, GameObject, PlayerControllerObservableFeatureConfig>
    {
        public CloakPerk()
            : base(new PerkAvailabilityConfiguration { Level = 50 })
        {
            MaxActiveCount = 1;
            Rarity = FeatureRarity.Legendary;
        }

        private SpacecraftView _playerView;
        private DroneModule _droneModule;

        #region PerkBase members

        public override void Activate()
        {
            base.Activate();
            // Both must be cached before the first source change reaches SetCloaking, which reads
            // them without null checks.
            _playerView = Target.GetComponent<SpacecraftView>();
            _droneModule = Target.GetOrAddComponent<DroneModule>();
        }

        #endregion

        protected override void SourceChanged(string propertyName)
        {
            // Any one of the three activities breaks the cloak, and each property change re-checks
            // all three.
            if (!Source.IsFiring && !Source.IsMoving && !Source.IsUsingConsumable)
            {
                SetCloaking(true);
            }
            else
            {
                SetCloaking(false);
            }
        }

        private void SetCloaking(bool isCloackingActive)
        {
            _playerView.SetCloaking(isCloackingActive);

            // Drones without a WeaponsModuleView are only cloaked; drones with one also stop
            // firing while hidden.
            foreach (var droneView in _droneModule.ViewList)
            {
                droneView.SetCloaking(isCloackingActive);
                var weaponModuleView = droneView.GetComponent<WeaponsModuleView>();
                if (weaponModuleView != null)
                {
                    weaponModuleView.IsEnabled = !isCloackingActive;
                }
            }
        }
    }
}

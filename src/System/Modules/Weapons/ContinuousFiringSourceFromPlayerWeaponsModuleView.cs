/*
 * Fires continuously from this object's own position. Once Init has supplied an audio service, it
 * plays the player weapon sound for every shot from a weapon that is not muted.
 */
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class ContinuousFiringSourceFromPlayerWeaponsModuleView : ContinuousFiringSourceWeaponsModuleView
    {
        protected IAudioService AudioService;

        public void Init(IAudioService audioService)
        {
            AudioService = audioService;
        }

        protected override Vector3 GetFiringPoint(WeaponSlot weaponSlot)
        {
            return gameObject.transform.position;
        }

        protected override void OnFireWeapon(Weapon weapon)
        {
            base.OnFireWeapon(weapon);

            // Without Init the audio service stays null and shots make no sound.
            if (AudioService != null && !weapon.Muted)
            {
                AudioService.PlayPlayerWeaponFired(weapon);
            }
        }
    }
}

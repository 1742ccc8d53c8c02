/*
 * Adds a named weapon to the spacecraft in a fixed set of slots. Activate asks the injected
 * WeaponController for a fresh weapon by the string form of _weaponName for each slot and puts
 * missing slots into the arsenal; Deactivate takes every slot back out.
 */
using System.Collections.Generic;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class WeaponAndLoadoutAddPerkBase : OneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly PerkWeapons _weaponName;
        /// <summary>
        /// The same slot objects are reused across activations, and each activation replaces their
        /// Weapon.
        /// </summary>
        private readonly IEnumerable<WeaponSlot> _weaponSlots;

        protected WeaponAndLoadoutAddPerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration,
            PerkWeapons weaponName, IEnumerable<WeaponSlot> weaponSlots) : base(perkAvailabilityConfiguration)
        {
            _weaponName = weaponName;
            _weaponSlots = weaponSlots;
        }

        [Inject]
        public WeaponController WeaponController { get; set; }

        public override void Activate()
        {
            foreach (var weaponSlot in _weaponSlots)
            {
                // Every activation creates a new weapon for each slot and adds the slot
                // only if the arsenal does not already hold it.
                weaponSlot.Weapon = WeaponController.GetNewWeapon(_weaponName.ToString());
                if (!Config.Spacecraft.Arsenal.Contains(weaponSlot))
                    Config.Spacecraft.Arsenal.Add(weaponSlot);
            }
        }

        /// <summary>
        /// Removal is by slot object, so the arsenal loses the slot instances held in _weaponSlots.
        /// </summary>
        public override void Deactivate()
        {
            base.Deactivate();
            foreach (var weaponSlot in _weaponSlots)
            {
                Config.Spacecraft.Arsenal.Remove(weaponSlot);
            }
        }
    }
}

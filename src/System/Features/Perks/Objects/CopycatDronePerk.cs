/*
 * Gives the player a drone that carries the player's own weapons. Activate copies the player's
 * IsOriginal arsenal slots into the drone's arsenal and only then runs the base drone activation.
 * GetWeapon reports the weapons of every player slot.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Señor copia, copia lo de arriba y en los drones
    /// </summary>
    public class CopycatDronePerk : DronePerk
    {
        public CopycatDronePerk()
            : base(new PerkAvailabilityConfiguration { Level = 30 }, DroneTemplates.Get(Models.SpacecraftType.CopycatDrone), Models.WeaponType.Cannon)
        {
        }

        [Inject]
        public PlayerController PlayerController { get; set; }

        public override void Activate()
        {
            // The copy runs before base.Activate, so the base activation already finds the copied
            // slots in Drone.Arsenal.
            ArsenalHelpers.CopyFrom(Drone.Arsenal, PlayerController.Spacecraft.Arsenal.Where(ws => ws.IsOriginal));
            base.Activate();
        }

        protected override IEnumerable<Weapon> GetWeapon()
        {
            // Unlike Activate, this takes every slot, not only the IsOriginal ones; ToList fixes
            // the list as it stands at the moment of the call.
            return PlayerController.Spacecraft.Arsenal.Select(weaponSlot => weaponSlot.Weapon).ToList();
        }
    }
}

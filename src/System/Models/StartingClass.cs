/*
 * A spacecraft that fills itself from a named template through an injected SpacecraftController,
 * then adds weapons by name through an injected WeaponController. Call InitializeSpacecraftData
 * before InitializeWeapon, because the former replaces Loadout and any weapon added earlier is
 * lost with the old list.
 */
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Assets.Scripts.System.Models
{
    public class StartingClass
        :Spacecraft.Spacecraft
    {
        [Inject]
        public SpacecraftController SpacecraftController { get; set; }
        
        [Inject]
        public WeaponController WeaponController { get; set; }
        
        public void InitializeSpacecraftData([JetBrains.Annotations.NotNull] string spacecraftType)
        {
            Spacecraft.Spacecraft spacecraft = SpacecraftController.GetNewSpacecraft(spacecraftType);
            Name = spacecraft.Name;
            Type = spacecraft.Type;
            // This Health set fixes InitialHealth and MaxHealth to the template's health, unless
            // they already hold values.
            Health = spacecraft.Health;
            Speed = spacecraft.Speed;
            // Slots and Loadout are assigned by reference, so this craft shares those lists with
            // the spacecraft the controller returned.
            Slots = spacecraft.Slots;
            DeathAnim = spacecraft.DeathAnim;
            Loadout = spacecraft.Loadout;
        }

        public void InitializeWeapon([NotNull] string weaponType)
        {
            var weapon = WeaponController.GetNewWeapon(weaponType);
            Loadout.Add(weapon);
        }
    }
}

/*
 * A list that pairs each weapon with the slot it is mounted in.
 */
using System.Collections.Generic;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Models.Spacecraft;
using JetBrains.Annotations;

namespace Assets.Scripts.System.Models.Weapons
{
    public class Arsenal : List<WeaponSlot>
    {
        public Arsenal()
        {
        }

        /// <summary>
        /// Pairs the i-th weapon with the i-th slot and appends the pairs without clearing the
        /// list. slots must hold at least as many entries as loadout, or indexing throws; extra
        /// slots go unused.
        /// </summary>
        public void CreateSimple(Loadout loadout, Slots slots)
        {
            for (int i = 0; i < loadout.Count; i++)
            {
                var weaponSlot = new Scenes.SpacecraftSelectionMenu.Model.WeaponSlot
                                 {
                                     Slot = slots[i], 
                                     Weapon = loadout[i]
                                 };

                Add(weaponSlot);
            }
        }
    }
}

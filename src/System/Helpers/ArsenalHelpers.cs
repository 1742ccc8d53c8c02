/*
 * Rebuilds an arsenal from a sequence of weapon slots. The target arsenal is cleared first. Each
 * source entry's slot and a muted clone of its weapon are gathered into parallel lists, and the
 * arsenal is then recreated from those lists.
 */
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Helpers
{
    public static class ArsenalHelpers
    {
        public static Arsenal CopyFrom(this Arsenal arsenal, global::System.Collections.Generic.IEnumerable<WeaponSlot> originArsenal)
        {
            arsenal.Clear();
            var slots = new Slots();
            var loadout = new Loadout();
            foreach (var weaponSlot in originArsenal)
            {
                slots.Add(weaponSlot.Slot);
                var newWeapon = Cloner.Clone(weaponSlot.Weapon);
                newWeapon.Muted = true;
                loadout.Add(newWeapon);
            }

            // Slots and loadout are filled in the same loop, so the nth weapon lines up with the
            // nth slot.
            arsenal.CreateSimple(loadout, slots);
            return arsenal;
        }
    }
}

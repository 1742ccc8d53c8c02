/*
 * Concatenates two slot lists into a new Slots, with this list's entries first. Neither input is
 * modified, and duplicates are kept.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Helpers
{
    public static class SlotHelpers
    {
        public static Slots Union(this Slots thisSlots, Slots otherSlots)
        {
            var newSlots = new Slots();
            newSlots.AddRange(thisSlots);
            newSlots.AddRange(otherSlots);
            return newSlots;
        }
    }
}

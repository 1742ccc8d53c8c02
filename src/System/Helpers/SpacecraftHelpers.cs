/*
 * Spacecraft helpers for filtering by scenery, resetting health and scaling weapon slots.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scenes;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Models.Spacecraft;
using System.Linq;

namespace Assets.Scripts.System.Helpers
{
    public static class SpacecraftHelpers
    {
        public static IEnumerable<Spacecraft> FilterForbiddenSceneries(this IEnumerable<Spacecraft> spacecrafts, SceneryType sceneryType)
        {
            // A spacecraft with no scenery configuration, or with both lists null, always passes.
            // Otherwise the scenery must be absent from ForbiddenSceneries when that list exists,
            // and present in AcceptableSceneries when that list exists. With Acceptable = [A] and
            // Forbidden null, scenery B is filtered out.
            return spacecrafts.Where(s => s.SceneryConfiguration !=null && (s.SceneryConfiguration.ForbiddenSceneries != null || s.SceneryConfiguration.AcceptableSceneries != null)
                ? (s.SceneryConfiguration.ForbiddenSceneries == null || !s.SceneryConfiguration.ForbiddenSceneries.Contains(sceneryType)) && (s.SceneryConfiguration.AcceptableSceneries == null || s.SceneryConfiguration.AcceptableSceneries.Contains(sceneryType))
                : true);
        }

        /// <summary>
        /// Sets initial, maximum and current health to one value, so the spacecraft starts at full
        /// health.
        /// </summary>
        public static void SetHealth(this Spacecraft spacecraft, float health)
        {
            spacecraft.InitialHealth = health;
            spacecraft.MaxHealth = health;
            spacecraft.Health = health;
        }

        /// <summary>
        /// Scales the spacecraft's own slots and then each arsenal entry's slot. A null arsenal is
        /// skipped.
        /// </summary>
        public static void ScaleSlots(this Spacecraft spacecraft, float value)
        {
            foreach (var slot in spacecraft.Slots)
            {
                slot.Scale(value);
            }

            if (spacecraft.Arsenal != null)
            {
                foreach (var weaponSlot in spacecraft.Arsenal)
                {
                    weaponSlot.Slot.Scale(value);
                }
            }
        }
    }
}

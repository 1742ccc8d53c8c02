using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Adds a vomit weapon on a slot behind the ship, firing backwards (rotation 180).
    /// </summary>
    public class DiarrheaPerk : WeaponAndLoadoutAddPerkBase
    {
        public DiarrheaPerk()
            : base(new PerkAvailabilityConfiguration { Level = 25 }, PerkWeapons.Vomit,
                new[] { new WeaponSlot { Slot = new Slot { X = -0.5f, Y = 0, Rotation = 180 } } })
        {
            MaxActiveCount = 1;
        }
    }
}

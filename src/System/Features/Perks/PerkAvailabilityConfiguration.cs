/*
 * Holds a perk's level and the dependency group that blocks it, both settable after construction.
 */
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks
{
    public class PerkAvailabilityConfiguration
    {
        public int Level { get; set; }

        public MultiplePerkDependencyConfiguration BlockingDependencies { get; set; }
    }
}

/*
 * Ready-made dependency lists. AllDrones names seven drone perk types, each with the default
 * DependencyActiveCount of 1, for use in a MultiplePerkDependencyConfiguration.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.Objects;

namespace Assets.Scripts.System.Features.Perks
{
    public static class PerkDependencyConfigurationPresets
    {
        /// <summary>
        /// The field is a static, non-readonly List, so every user shares one instance and a change
        /// to it is seen by all of them.
        /// </summary>
        public static List<PerkDependenciesConfiguration> AllDrones = new List<PerkDependenciesConfiguration>()
        {
            new PerkDependenciesConfiguration
            {
                DependencyType = typeof(CannonDronePerk)
            },
            new PerkDependenciesConfiguration
            {
                DependencyType = typeof(HealingDronePerk)
            },
            new PerkDependenciesConfiguration
            {
                DependencyType = typeof(HomingCannonDronePerk)
            },
            new PerkDependenciesConfiguration
            {
                DependencyType = typeof(LaserDronePerk)
            },
            new PerkDependenciesConfiguration
            {
                DependencyType = typeof(MissileDronePerk)
            },
            new PerkDependenciesConfiguration
            {
                DependencyType = typeof(ShieldDronePerk)
            },
            new PerkDependenciesConfiguration
            {
                DependencyType = typeof(CopycatDronePerk)
            }
        };
    }
}

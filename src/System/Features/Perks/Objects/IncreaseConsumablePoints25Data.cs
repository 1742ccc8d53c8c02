/*
 * Defines two consumable-point perks. Each passes its percentage as the first constructor argument
 * and its availability configuration as the second. The 0.25 perk lists the 0.15 perk as its
 * blocking dependency, with probability multiplier 3.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class IncreaseConsumablePoints15Perk : IncreaseConsumablePointsPerkBase
    {
        /// <summary>
        /// The 0.15 tier sits at availability level 20 and has no dependencies.
        /// </summary>
        public IncreaseConsumablePoints15Perk() : base(0.15f, new PerkAvailabilityConfiguration {Level = 20})
        {
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 1;
        }
    }

    public class IncreaseConsumablePoints25Perk : IncreaseConsumablePointsPerkBase
    {
        /// <summary>
        /// The 0.25 tier sits at availability level 40. No MaxActiveCount is set, so the value
        /// inherited from the base applies.
        /// </summary>
        public IncreaseConsumablePoints25Perk() : base(
            0.25f,
            new PerkAvailabilityConfiguration
            {
                Level = 40,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            // This is the only entry, so the Or mode makes no difference here.
                            // ProbabilityMultiplier is 3, while most perks in these files use 1 or
                            // 2.
                            DependencyType = typeof(IncreaseConsumablePoints15Perk)
                        }
                    },
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 3
                }
            })
        {
            Rarity = FeatureRarity.Epic;
        }
    }
}

/*
 * Sets up the top random perk selection: level 75, value 2 for RandomPerkSelectionBase, rarity
 * Epic. Its blocking dependency names SilverRandomPerkSelection with probability multiplier 2.
 * This continues the bronze, silver, gold chain, in which silver names bronze the same way.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class GoldRandomPerkSelection : RandomPerkSelectionBase
    {
        public GoldRandomPerkSelection()
            : base(new PerkAvailabilityConfiguration
            {
                Level = 75,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    ProbabilityMultiplier = 2,
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SilverRandomPerkSelection)
                        }
                    }
                }
            }, 2)
        {
            Rarity = FeatureRarity.Epic;
        }
    }
}

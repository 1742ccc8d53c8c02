/*
 * Sets up the middle random perk selection: level 50, value 1 for RandomPerkSelectionBase, rarity
 * Rare. Its blocking dependency names BronzeRandomPerkSelection with probability multiplier 2, the
 * same kind of link that gold makes to silver.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class SilverRandomPerkSelection : RandomPerkSelectionBase
    {
        public SilverRandomPerkSelection()
            : base(new PerkAvailabilityConfiguration { Level = 50, BlockingDependencies = new MultiplePerkDependencyConfiguration {
                        ProbabilityMultiplier = 2,
                        PerkDependencies = new List<PerkDependenciesConfiguration>
                        {
                            new PerkDependenciesConfiguration
                            {
                                DependencyType = typeof(BronzeRandomPerkSelection)
                            }
                        }
                    } }, 1)
        {
            Rarity = FeatureRarity.Rare;
        }
    }
}

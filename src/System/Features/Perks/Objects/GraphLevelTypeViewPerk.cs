/*
 * Declares a Rare perk limited to one copy, whose Activate has no body, so activating it changes
 * no state here. It is available from level 10 and lists GraphReconPerk as its blocking dependency
 * with probability multiplier 10.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class GraphLevelTypeViewPerk : PerkBase<FeatureConfig>
    {
        public GraphLevelTypeViewPerk()
            : base(new PerkAvailabilityConfiguration { Level = 10, BlockingDependencies = new MultiplePerkDependencyConfiguration {
                        ProbabilityMultiplier = 10,
                        PerkDependencies = new List<PerkDependenciesConfiguration>
                        {
                            new PerkDependenciesConfiguration
                            {
                                DependencyType = typeof(GraphReconPerk)
                            }
                        }
                    } })
        {
            MaxActiveCount = 1;
            Rarity = FeatureRarity.Rare;
        }

        #region IPerk members

        public override void Activate()
        {
           
        }

        #endregion
    }
}

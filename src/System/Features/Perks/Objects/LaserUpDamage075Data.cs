using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Upgrades all Lasers by 7.5% Damage every time this perk is taken(stacks additive)
    /// </summary>
    public class LaserUpDamage075Perk : LaserPerk
    {
        /// <summary>
        /// No dependencies and no MaxActiveCount set here.
        /// </summary>
        public LaserUpDamage075Perk() : base(new PerkAvailabilityConfiguration { Level = 20 }, damagePercentage: 0.075f)
        {
            Rarity = FeatureRarity.Uncommon;
        }
    }

    /// <summary>
    /// Upgrades all Lasers by 15% Damage every time this perk is taken(stacks additive)
    /// </summary>
    public class LaserUpDamage15Perk : LaserPerk
    {
        /// <summary>
        /// Requires LaserUpDamage075Perk and unlocks at level 30.
        /// </summary>
        public LaserUpDamage15Perk() : base(new PerkAvailabilityConfiguration
        {
            Level = 30,
            BlockingDependencies = new MultiplePerkDependencyConfiguration
            {
                PerkDependencies = new List<PerkDependenciesConfiguration>
                {
                    new PerkDependenciesConfiguration
                    {
                        DependencyType = typeof(LaserUpDamage075Perk)
                    }
                },
                ProbabilityMultiplier = 1
            }
        }, damagePercentage: 0.15f)
        {
            Rarity = FeatureRarity.Epic;
            // One pick only, despite the "every time" wording in the summary.
            MaxActiveCount = 1;
        }
    }
}

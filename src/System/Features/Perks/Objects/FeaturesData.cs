/*
 * Defines three cannon perks. Each one is configured by availability level, a blocking dependency
 * set and the damage or fire rate percentages it passes to CannonPerk. The dependency types link
 * them into a chain: FireRate20 lists FireRate10; Damage075FireRate075 lists Damage10 or
 * FireRate10; and Damage15FireRate15 lists any of Damage075FireRate075, FireRate20 or Damage20.
 * The types FireRate10, Damage10 and Damage20 are referenced here but not defined in this file.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Upgrades a given cannon by 20% every time this perk is taken(stacks additive)
    /// </summary>
    public class CannonUpFireRate20Perk : CannonPerk
    {
        /// <summary>
        /// Only fireRatePercentage is named, so the damage percentage keeps the CannonPerk default.
        /// </summary>
        public CannonUpFireRate20Perk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 15,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            // This set has a single entry and no Mode, so the Mode default
                            // applies; with one entry, And or Or logic gives the same result.
                            DependencyType = typeof(CannonUpFireRate10Perk)
                        }
                    },
                    ProbabilityMultiplier = 1
                }
            },
            fireRatePercentage: 0.2f)
        {
            Rarity = FeatureRarity.Uncommon;
            // With a MaxActiveCount of 1, the additive stacking described in the summary stays
            // within one active copy.
            MaxActiveCount = 1;
        }
    }

    /// <summary>
    /// Upgrades a given cannon by 7.5% damage and 7.5% firerate every time this perk is taken(stacks additive)
    /// </summary>
    public class CannonUpDamage075FireRate075Perk : CannonPerk
    {
        public CannonUpDamage075FireRate075Perk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 15,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            // These two entries are joined by Or, so either cannon perk listed
                            // here is enough to match the set.
                            DependencyType = typeof(CannonUpDamage10Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(CannonUpFireRate10Perk)
                        }
                    },
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 1
                }
            },
            damagePercentage: 0.075f, fireRatePercentage: 0.075f)
        {
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 1;
        }
    }

    /// <summary>
    /// Upgrades a given cannon by 15% damage and 15% firerate every time this perk is taken(stacks additive)
    /// </summary>
    public class CannonUpDamage15FireRate15Perk : CannonPerk
    {
        /// <summary>
        /// This is the highest tier in the chain, at availability level 30. Both named percentages
        /// are 0.15.
        /// </summary>
        public CannonUpDamage15FireRate15Perk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 30,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            // Any one of these three types is enough to match the set under Or
                            // logic.
                            DependencyType = typeof(CannonUpDamage075FireRate075Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(CannonUpFireRate20Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(CannonUpDamage20Perk)
                        }
                    },
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 1
                }
            },
            damagePercentage: 0.15f, fireRatePercentage: 0.15f)
        {
            // No MaxActiveCount is set here, unlike the two perks above, so the value inherited
            // from CannonPerk applies.
            Rarity = FeatureRarity.Epic;
        }
    }
}

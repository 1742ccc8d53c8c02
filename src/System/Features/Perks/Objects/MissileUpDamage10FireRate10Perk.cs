/*
 * Defines four missile perks that pass fire rate and damage percentages to MissilePerk as named
 * arguments. Their dependency types form a ladder. FireRate10 starts at level 0. FireRate20, at
 * level 20, lists FireRate10. Damage10FireRate10, at level 15, lists Damage10 or FireRate10.
 * Damage20FireRate20, at level 40, lists any of Damage10FireRate10, FireRate20 or Damage20. The
 * types Damage10 and Damage20 are defined alongside in MissileUpDamagePerk.cs. Every perk here
 * except the top one sets a MaxActiveCount of 1.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Upgrades all Missiles by 10% fire rate every time this perk is taken(stacks additive)
    /// </summary>
    public class MissileUpFireRate10Perk : MissilePerk
    {
        /// <summary>
        /// This is the entry tier: level 0, no dependencies, fire rate 0.1 and damage 0.
        /// </summary>
        public MissileUpFireRate10Perk() : base(
            perkAvailabilityConfiguration: new PerkAvailabilityConfiguration
            {
                Level = 0
            },
            fireRatePercentage: 0.1f, damagePercentage: 0)
        {
            Rarity = FeatureRarity.Common;
            // With a MaxActiveCount of 1, the additive stacking described in the summary stays
            // within one active copy.
            MaxActiveCount = 1;
        }
    }

    /// <summary>
    /// Upgrades all Missiles by 20% fire rate every time this perk is taken(stacks additive)
    /// </summary>
    public class MissileUpFireRate20Perk : MissilePerk
    {
        /// <summary>
        /// This tier doubles the fire rate step to 0.2 and still leaves damage at 0.
        /// </summary>
        public MissileUpFireRate20Perk() : base(
            perkAvailabilityConfiguration: new PerkAvailabilityConfiguration
            {
                Level = 20,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            // There is a single entry and no Mode, so the Mode default applies.
                            DependencyType = typeof(MissileUpFireRate10Perk)
                        }
                    },
                    ProbabilityMultiplier = 1
                }
            }, fireRatePercentage: 0.2f, damagePercentage: 0)
        {
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 1;
        }
    }

    /// <summary>
    /// Upgrades all Missiles by 10% damage and 10% firerate every time this perk is taken(stacks additive)
    /// </summary>
    public class MissileUpDamage10FireRate10Perk : MissilePerk
    {
        /// <summary>
        /// Applies 0.1 to both fire rate and damage. Because the arguments are named, their order
        /// does not have to match the MissilePerk parameter order.
        /// </summary>
        public MissileUpDamage10FireRate10Perk() : base(
            perkAvailabilityConfiguration: new PerkAvailabilityConfiguration
            {
                Level = 15, BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>()
                    {
                        new PerkDependenciesConfiguration
                        {
                            // Either single-stat tier from the two missile files is enough under
                            // Or logic.
                            DependencyType = typeof(MissileUpDamage10Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(MissileUpFireRate10Perk)
                        }
                    },
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 1
                }
            },
            fireRatePercentage: 0.1f, damagePercentage: 0.1f)
        {
            // Uncommon rarity and one active copy, matching FireRate20.
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 1;
        }
    }

    /// <summary>
    /// Upgrades all Missiles by 20% fire rate and 20% damage every time this perk is taken(stacks additive)
    /// </summary>
    public class MissileUpDamage20FireRate20Perk : MissilePerk
    {
        /// <summary>
        /// This is the top tier, at level 40, with 0.2 for both fire rate and damage.
        /// </summary>
        public MissileUpDamage20FireRate20Perk() : base(
            perkAvailabilityConfiguration: new PerkAvailabilityConfiguration
            {
                Level = 40,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            // Each of the three second-tier perks matches the set on its own under
                            // Or logic, and one of them, MissileUpDamage20Perk, comes from the
                            // other missile file.
                            DependencyType = typeof(MissileUpDamage10FireRate10Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(MissileUpFireRate20Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(MissileUpDamage20Perk)
                        }
                    },
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 1
                }
            }, fireRatePercentage: 0.2f, damagePercentage: 0.2f)
        {
            // No MaxActiveCount is set, so the value inherited from MissilePerk applies, unlike
            // every other perk in this file.
            Rarity = FeatureRarity.Epic;
        }
    }
}

/*
 * Defines the damage-only half of the missile ladder. Damage10 starts at level 0 with damage 0.1.
 * Damage20 sits at level 15 with damage 0.2 and lists Damage10. Both pass a fire rate of 0 and are
 * limited to one active copy. The fire-rate and combined perks in the other missile file list
 * these types as dependencies.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Upgrades all Missiles by 10% damage every time this perk is taken(stacks additive)
    /// </summary>
    public class MissileUpDamage10Perk : MissilePerk
    {
        /// <summary>
        /// The arguments are positional, apart from the two named percentages: the availability
        /// configuration comes first.
        /// </summary>
        public MissileUpDamage10Perk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 0
            },
            fireRatePercentage: 0, damagePercentage: 0.1f)
        {
            Rarity = FeatureRarity.Common;
            MaxActiveCount = 1;
        }
    }

    /// <summary>
    /// Upgrades all Missiles by 20% damage every time this perk is taken(stacks additive)
    /// </summary>
    public class MissileUpDamage20Perk : MissilePerk
    {
        public MissileUpDamage20Perk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 15,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            // There is a single entry and no Mode, at probability multiplier 1.
                            DependencyType = typeof(MissileUpDamage10Perk)
                        }
                    },
                    ProbabilityMultiplier = 1
                }
            }, fireRatePercentage: 0, damagePercentage: 0.2f)
        {
            // Uncommon rarity, one level above the Common Damage10 entry perk.
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 1;
        }
    }
}

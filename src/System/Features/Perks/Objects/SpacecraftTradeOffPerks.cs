using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Base arguments are ordered health, fire rate, speed, damage: +20% damage for -15% speed.
    /// </summary>
    public class SpacecraftUpDamage20DownSpeed15Perk : SpacecraftStatsPerk
    {
        public SpacecraftUpDamage20DownSpeed15Perk() : base(new PerkAvailabilityConfiguration {Level = 15}, 0f, 0f,
            -0.15f, 0.2f)
        {
            Rarity = FeatureRarity.Common;
        }
    }

    public class SpacecraftUpDamage60DownHealth075Speed15FireRate20Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// The harder Rare trade-off: -7.5% health, -20% fire rate and -15% speed for +60% damage;
        /// it follows from either of the two Uncommon trade-off cards.
        /// </summary>
        public SpacecraftUpDamage60DownHealth075Speed15FireRate20Perk() : base(new PerkAvailabilityConfiguration
            {
                Level = 30,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 3,
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpFireRate40DownHealth075Speed15Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpDamage40DownHealth075Speed15Perk)
                        }
                    }
                }
            }, -0.075f, -0.2f, -0.15f, 0.6f)
        {
            Rarity = FeatureRarity.Rare;
        }
    }

    public class SpacecraftUpDamage100DownHealth15Speed25FireRate20Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// -15% health, -20% fire rate and -25% speed for +100% damage; it follows from either of
        /// the two +60% damage trade-off cards.
        /// </summary>
        public SpacecraftUpDamage100DownHealth15Speed25FireRate20Perk() : base(new PerkAvailabilityConfiguration
            {
                Level = 40,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 3,
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpDamage60DownHealth075Speed10FireRate10Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpDamage60DownHealth075Speed15FireRate20Perk)
                        }
                    }
                }
            }, -0.15f, -0.2f, -0.25f, 1.0f)
        {
            Rarity = FeatureRarity.Epic;
        }
    }

    public class SpacecraftUpDamage20Health15Speed30FireRate20Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// All four stats rise, less than the Legendary card: health +15%, fire rate +20%, speed
        /// +30%, damage +20%.
        /// </summary>
        public SpacecraftUpDamage20Health15Speed30FireRate20Perk() : base(new PerkAvailabilityConfiguration
        {
            Level = 40
        }, 0.15f, 0.2f, 0.3f, 0.2f)
        {
            Rarity = FeatureRarity.Epic;
        }
    }
}

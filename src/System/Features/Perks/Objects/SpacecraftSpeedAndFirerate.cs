/*
 * Declares a catalogue of stat perks, each a SpacecraftStatsPerk subclass whose constructor only
 * supplies an availability configuration and four fractional stat changes. In every class here the
 * name matches the argument positions: first health, second fire rate, third speed, fourth damage.
 * Digits in a name read as fractions, so 15 means 0.15 and 075 means 0.075. Upgraded perks list a
 * weaker one in BlockingDependencies, forming chains such as Health10, Health20, Health30.
 * Trade-off perks raise one stat and lower others, and the higher trade-off tiers name the lower
 * ones in Or mode.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Entry tier at availability Level 0 with no dependencies, so the only nonzero value is the
    /// third one: speed +0.15.
    /// </summary>
    public class SpacecraftUpSpeed15Perk : SpacecraftStatsPerk
    {
        public SpacecraftUpSpeed15Perk() : base(new PerkAvailabilityConfiguration {Level = 0}, 0f, 0f, 0.15f, 0f)
        {
            Rarity = FeatureRarity.Common;
        }
    }

    public class SpacecraftUpSpeed30Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Second speed tier at availability Level 20; its BlockingDependencies name
        /// SpacecraftUpSpeed15Perk with ProbabilityMultiplier 4, and Mode is not set here, unlike
        /// the Or lists further down.
        /// </summary>
        public SpacecraftUpSpeed30Perk() : base(new PerkAvailabilityConfiguration
            {
                Level = 20,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    ProbabilityMultiplier = 4,
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            // typeof ties the dependency to the class itself, so renaming
                            // SpacecraftUpSpeed15Perk keeps this link compiling.
                            DependencyType = typeof(SpacecraftUpSpeed15Perk)
                        }
                    }
                }
            }, 0f, 0f, 0.30f, 0f)
        {
            Rarity = FeatureRarity.Rare;
            // MaxActiveCount 1 caps this upgraded tier, while the Level 0 tiers leave
            // MaxActiveCount unset and keep whatever the base class gives.
            MaxActiveCount = 1;
        }
    }

    public class SpacecraftUpFireRate10Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Fire-rate entry tier: Level 0, Common, with only the second value set, to +0.10.
        /// </summary>
        public SpacecraftUpFireRate10Perk() : base(new PerkAvailabilityConfiguration {Level = 0}, 0f, 0.10f, 0f, 0f)
        {
            Rarity = FeatureRarity.Common;
        }
    }

    public class SpacecraftUpFireRate20Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Fire-rate upgrade that mirrors the speed pair: Level 20, ProbabilityMultiplier 4,
        /// depends on SpacecraftUpFireRate10Perk, and the second value is 0.20.
        /// </summary>
        public SpacecraftUpFireRate20Perk() : base(new PerkAvailabilityConfiguration
            {
                Level = 20,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    ProbabilityMultiplier = 4,
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpFireRate10Perk)
                        }
                    }
                }
            }, 0f, 0.20f, 0f, 0f)
        {
            Rarity = FeatureRarity.Rare;
            MaxActiveCount = 1;
        }
    }

    public class SpacecraftUpDamage10Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Damage entry tier; the +0.10 sits in the fourth position.
        /// </summary>
        public SpacecraftUpDamage10Perk() : base(new PerkAvailabilityConfiguration {Level = 0}, 0f, 0f, 0f, 0.10f)
        {
            Rarity = FeatureRarity.Common;
        }
    }

    public class SpacecraftUpDamage20Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Damage upgrade built the same way as the speed and fire-rate upgrades, with the fourth
        /// value raised to 0.2.
        /// </summary>
        public SpacecraftUpDamage20Perk() : base(new PerkAvailabilityConfiguration
            {
                Level = 20,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    ProbabilityMultiplier = 4,
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpDamage10Perk)
                        }
                    }
                }
            }, 0f, 0f, 0f, 0.2f)
        {
            Rarity = FeatureRarity.Rare;
            MaxActiveCount = 1;
        }
    }

    public class SpacecraftUpHealth10Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Health entry tier; +0.10 in the first position.
        /// </summary>
        public SpacecraftUpHealth10Perk() : base(new PerkAvailabilityConfiguration {Level = 0}, 0.10f, 0f, 0f, 0f)
        {
            Rarity = FeatureRarity.Common;
        }
    }

    public class SpacecraftUpHealth20Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// This health upgrade differs from the other stat upgrades only in using
        /// ProbabilityMultiplier 5 instead of 4; it depends on SpacecraftUpHealth10Perk.
        /// </summary>
        public SpacecraftUpHealth20Perk() : base(new PerkAvailabilityConfiguration
            {
                Level = 20,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    ProbabilityMultiplier = 5,
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpHealth10Perk)
                        }
                    }
                }
            }, 0.20f, 0f, 0f, 0f)
        {
            Rarity = FeatureRarity.Rare;
            MaxActiveCount = 1;
        }
    }

    public class SpacecraftUpHealth30Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Third health tier and the only perk here at availability Level 40. It names
        /// SpacecraftUpHealth20Perk, so the chain reads Health10, then Health20, then Health30,
        /// with the two upgraded tiers each capped at one activation.
        /// </summary>
        public SpacecraftUpHealth30Perk() : base(new PerkAvailabilityConfiguration
            {
                Level = 40,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    ProbabilityMultiplier = 5,
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpHealth20Perk)
                        }
                    }
                }
            }, 0.3f, 0f, 0f, 0f)
        {
            // No other perk in this file uses Epic, which places this tier above the Rare
            // upgrades.
            Rarity = FeatureRarity.Epic;
            MaxActiveCount = 1;
        }
    }

    /* Common */

    public class SpacecraftUpDamage40DownHealth075Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Trade-off tier at availability Level 15 with no dependencies: damage +0.4 against health
        /// -0.075. The arguments wrap onto a second line but keep the same four positions.
        /// </summary>
        public SpacecraftUpDamage40DownHealth075Perk() : base(new PerkAvailabilityConfiguration {Level = 15}, -0.075f,
            0f, 0f, 0.4f)
        {
            Rarity = FeatureRarity.Common;
        }
    }

    public class SpacecraftUpDamage40DownSpeed20Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Damage +0.4 against speed -0.2, given in the third and fourth positions.
        /// </summary>
        public SpacecraftUpDamage40DownSpeed20Perk() : base(new PerkAvailabilityConfiguration {Level = 15}, 0f, 0f, -0.2f,
            0.4f)
        {
            Rarity = FeatureRarity.Common;
        }
    }

    public class SpacecraftUpFireRate40DownSpeed30Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Fire rate +0.4 against speed -0.3.
        /// </summary>
        public SpacecraftUpFireRate40DownSpeed30Perk() : base(new PerkAvailabilityConfiguration {Level = 15}, 0f, 0.4f,
            -0.3f, 0f)
        {
            Rarity = FeatureRarity.Common;
        }
    }

    public class SpacecraftUpFireRate40DownHealth075Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Fire rate +0.4 against health -0.075; together with the three classes above, it forms
        /// the set that both Uncommon perks list.
        /// </summary>
        public SpacecraftUpFireRate40DownHealth075Perk() : base(new PerkAvailabilityConfiguration {Level = 15},
            -0.075f, 0.4f, 0f, 0f)
        {
            Rarity = FeatureRarity.Common;
        }
    }

    /* Uncommon */
    public class SpacecraftUpDamage40DownHealth075Speed15Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Uncommon damage trade-off at Level 20. Its Or-mode list names all four Level 15
        /// trade-offs with ProbabilityMultiplier 3. Its values add a speed cost of -0.15 to the
        /// health -0.075 and damage +0.4 of the first trade-off.
        /// </summary>
        public SpacecraftUpDamage40DownHealth075Speed15Perk() : base(new PerkAvailabilityConfiguration
            {
                Level = 20,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 3,
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpDamage40DownHealth075Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpDamage40DownSpeed20Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpFireRate40DownSpeed30Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpFireRate40DownHealth075Perk)
                        }
                    }
                }
            }, -0.075f, 0f, -0.15f, 0.4f)
        {
            Rarity = FeatureRarity.Uncommon;
        }
    }

    public class SpacecraftUpFireRate40DownHealth075Speed15Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Fire-rate counterpart of the perk above, with an identical dependency list; only the
        /// second and fourth values swap, giving fire rate +0.4 instead of damage.
        /// </summary>
        public SpacecraftUpFireRate40DownHealth075Speed15Perk() : base(new PerkAvailabilityConfiguration
            {
                Level = 20,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 3,
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpDamage40DownHealth075Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpDamage40DownSpeed20Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpFireRate40DownSpeed30Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftUpFireRate40DownHealth075Perk)
                        }
                    }
                }
            }, -0.075f, 0.4f, -0.15f, 0f)
        {
            Rarity = FeatureRarity.Uncommon;
        }
    }

    /* Rare */
    public class SpacecraftUpDamage60DownHealth075Speed10FireRate10Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Rare trade-off at Level 30 whose Or list names only the two Uncommon perks above, so the
        /// lists chain Common to Uncommon to Rare. It pushes damage to +0.6 while cutting health,
        /// fire rate and speed.
        /// </summary>
        public SpacecraftUpDamage60DownHealth075Speed10FireRate10Perk() : base(new PerkAvailabilityConfiguration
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
            }, -0.075f, -0.1f, -0.1f, 0.6f)
        {
            Rarity = FeatureRarity.Rare;
        }
    }


    public class SpacecraftUpHealth25DownDamage10Speed15FireRate20Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Second Rare trade-off, with the same Level and dependency list as the one above but
        /// inverted: health +0.25 paid for with fire rate -0.2, speed -0.15 and damage -0.1.
        /// </summary>
        public SpacecraftUpHealth25DownDamage10Speed15FireRate20Perk() : base(new PerkAvailabilityConfiguration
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
            }, 0.25f, -0.2f, -0.15f, -0.1f)
        {
            Rarity = FeatureRarity.Rare;
        }
    }

    /* Legendary */
    public class SpacecraftUpDamage30Health30Speed30FireRate20Perk : SpacecraftStatsPerk
    {
        /// <summary>
        /// Legendary tier at availability Level 50 with no dependencies and only gains: health,
        /// speed and damage +0.3, fire rate +0.2.
        /// </summary>
        public SpacecraftUpDamage30Health30Speed30FireRate20Perk() : base(new PerkAvailabilityConfiguration
        {
            Level = 50
        }, 0.3f, 0.2f, 0.3f, 0.3f)
        {
            Rarity = FeatureRarity.Legendary;
        }
    }
}

/*
 * Defines three tiers of perks that trade health for a stat, built on the speed, fire rate and
 * damage bases from the Observable namespace. Each perk passes a stat percentage and a health
 * percentage as named arguments. Tier one, at level 0, pairs 0.2 with health 0.3. Tier two, at
 * level 15, pairs 0.35 with health 0.15 and lists any tier-one perk. Tier three, at level 25,
 * pairs 0.35 with health 0.3, lists any tier-two perk, and has only fire rate and damage versions.
 * The numbers in the class names do not match the values passed, so use the arguments as the
 * reference.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.Observable;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class SpacecraftIfHealth10SpeedTo30Perk : SpacecraftHealthToSpeedPerk
    {
        /// <summary>
        /// Passes speed 0.2 and health 0.3, with no dependencies.
        /// </summary>
        public SpacecraftIfHealth10SpeedTo30Perk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 0
            },
            speedPercentage: 0.2f,
            healthPercentage: 0.3f)
        {
            Rarity = FeatureRarity.Common;
            // One active copy at most, as in every tier-one and tier-two perk.
            MaxActiveCount = 1;
        }
    }

    public class SpacecraftIfHealth10FireRateTo30Perk : SpacecraftHealthToFireratePerk
    {
        /// <summary>
        /// Passes fire rate 0.2 and health 0.3, matching the speed version.
        /// </summary>
        public SpacecraftIfHealth10FireRateTo30Perk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 0
            },
            fireRatePercentage: 0.2f,
            healthPercentage: 0.3f)
        {
            Rarity = FeatureRarity.Common;
            MaxActiveCount = 1;
        }
    }

    public class SpacecraftIfHealth10DamageTo30Perk : SpacecraftHealthToDamagePerk
    {
        /// <summary>
        /// Passes damage 0.2 and health 0.3, matching the other two tier-one perks.
        /// </summary>
        public SpacecraftIfHealth10DamageTo30Perk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 0
            },
            damagePercentage: 0.2f,
            healthPercentage: 0.3f)
        {
            Rarity = FeatureRarity.Common;
            MaxActiveCount = 1;
        }
    }

    public class SpacecraftIfHealth20SpeedTo15Perk : SpacecraftHealthToSpeedPerk
    {
        /// <summary>
        /// Passes speed 0.35 and health 0.15. The stat rises from 0.2 while the health value drops
        /// from 0.3.
        /// </summary>
        public SpacecraftIfHealth20SpeedTo15Perk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 15,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            // All three tier-one perks are listed, so under Or logic any one of
                            // them matches, whichever stat it raises. ProbabilityMultiplier is 3.
                            DependencyType = typeof(SpacecraftIfHealth10SpeedTo30Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftIfHealth10FireRateTo30Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftIfHealth10DamageTo30Perk)
                        }
                    },
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 3
                }
            },
            speedPercentage: 0.35f,
            healthPercentage: 0.15f)
        {
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 1;
        }
    }

    public class SpacecraftIfHealth20FireRateTo15Perk : SpacecraftHealthToFireratePerk
    {
        /// <summary>
        /// This is the fire rate counterpart of the speed perk above, with the same three tier-one
        /// dependencies and the same numbers.
        /// </summary>
        public SpacecraftIfHealth20FireRateTo15Perk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 15,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftIfHealth10SpeedTo30Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftIfHealth10FireRateTo30Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftIfHealth10DamageTo30Perk)
                        }
                    },
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 3
                }
            },
            fireRatePercentage: 0.35f,
            healthPercentage: 0.15f)
        {
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 1;
        }
    }

    public class SpacecraftIfHealth20DamageTo15Perk : SpacecraftHealthToDamagePerk
    {
        /// <summary>
        /// This is the damage counterpart, with the same dependency list, 0.35 and health 0.15.
        /// </summary>
        public SpacecraftIfHealth20DamageTo15Perk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 15,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftIfHealth10SpeedTo30Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftIfHealth10FireRateTo30Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftIfHealth10DamageTo30Perk)
                        }
                    },
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 3
                }
            },
            damagePercentage: 0.35f,
            healthPercentage: 0.15f)
        {
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 1;
        }
    }

    public class SpacecraftIfHealth20FireRateTo30Perk : SpacecraftHealthToFireratePerk
    {
        /// <summary>
        /// This is tier three at level 25. It keeps fire rate at 0.35 and returns the health value
        /// to 0.3.
        /// </summary>
        public SpacecraftIfHealth20FireRateTo30Perk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 25,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            // Any tier-two perk matches under Or logic, the speed version
                            // included, even though tier three has no speed perk.
                            DependencyType = typeof(SpacecraftIfHealth20SpeedTo15Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftIfHealth20FireRateTo15Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftIfHealth20DamageTo15Perk)
                        }
                    },
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 3
                }
            },
            fireRatePercentage: 0.35f,
            healthPercentage: 0.3f)
        {
            // Rare rarity, and no MaxActiveCount, so the value inherited from
            // SpacecraftHealthToFireratePerk applies.
            Rarity = FeatureRarity.Rare;
        }
    }

    public class SpacecraftIfHealth20DamageTo30Perk : SpacecraftHealthToDamagePerk
    {
        /// <summary>
        /// This is the damage counterpart of the perk above, with damage 0.35, health 0.3 and the
        /// same tier-two dependencies.
        /// </summary>
        public SpacecraftIfHealth20DamageTo30Perk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 25,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftIfHealth20SpeedTo15Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftIfHealth20FireRateTo15Perk)
                        },
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftIfHealth20DamageTo15Perk)
                        }
                    },
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 3
                }
            },
            damagePercentage: 0.35f,
            healthPercentage: 0.3f)
        {
            // Rare rarity, and no MaxActiveCount, so the inherited value applies, as with the
            // tier-three fire rate perk.
            Rarity = FeatureRarity.Rare;
        }
    }
}

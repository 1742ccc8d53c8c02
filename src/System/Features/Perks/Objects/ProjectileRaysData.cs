using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Spaceship shoots 2 Projectiles at a time on voluntary fire(Both Lasers & Cannons)
    /// </summary>
    public class SpacecraftDoubleProjectilesPerk : SpacecraftProjectileMultipleProjectilesPerk
    {
        public SpacecraftDoubleProjectilesPerk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 15
            },
            nrOfProjectiles: 2)
        {
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 1;
            // ActivationPriority falls by one per tier, 10 down to 7, so each tier of the chain
            // has its own priority.
            ActivationPriority = 10;
        }
    }

    /// <summary>
    /// Spaceship shoots 3 Projectiles at a time on voluntary fire(Both Lasers & Cannons)
    /// Even though this is an advanced multiple projectiles perk the logic is rather easy
    /// That´s due the fact that the Multiple Projectiles was already programed on the base class
    /// Creating new Projectile Rays is fairly easy
    /// </summary>
    public class SpacecraftTripleProjectilesPerk : SpacecraftProjectileMultipleProjectilesPerk
    {
        /// <summary>
        /// Requires the double perk; each tier of the chain depends only on the tier directly
        /// before it.
        /// </summary>
        public SpacecraftTripleProjectilesPerk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 30,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftDoubleProjectilesPerk)
                        }
                    },
                    ProbabilityMultiplier = 1
                }
            },
            nrOfProjectiles: 3)
        {
            Rarity = FeatureRarity.Rare;
            MaxActiveCount = 1;
            ActivationPriority = 9;
        }
    }

    /// <summary>
    /// Spaceship shoots 4 Projectiles at a time on voluntary fire(Both Lasers & Cannons)
    /// </summary>
    public class SpacecraftQuadrupleProjectilesPerk : SpacecraftProjectileMultipleProjectilesPerk
    {
        /// <summary>
        /// Level 50 tier, with ProbabilityMultiplier raised to 2 from this tier on.
        /// </summary>
        public SpacecraftQuadrupleProjectilesPerk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 50,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftTripleProjectilesPerk)
                        }
                    },
                    ProbabilityMultiplier = 2
                }
            },
            nrOfProjectiles: 4)
        {
            Rarity = FeatureRarity.Epic;
            MaxActiveCount = 1;
            ActivationPriority = 8;
        }
    }

    /// <summary>
    /// Spaceship shoots 5 Projectiles at a time on voluntary fire(Both Lasers & Cannons)
    /// </summary>
    public class SpacecraftQuintupleProjectilesPerk : SpacecraftProjectileMultipleProjectilesPerk
    {
        /// <summary>
        /// Last tier of the straight chain: 5 projectiles at level 60.
        /// </summary>
        public SpacecraftQuintupleProjectilesPerk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 60,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftQuadrupleProjectilesPerk)
                        }
                    },
                    ProbabilityMultiplier = 2
                }
            },
            nrOfProjectiles: 5)
        {
            Rarity = FeatureRarity.Legendary;
            MaxActiveCount = 1;
            ActivationPriority = 7;
        }
    }

    /// <summary>
    /// Spaceship shoots 2 radial Projectiles at a time on voluntary fire(Both Lasers & Cannons)
    /// </summary>
    public class SpacecraftDoubleRadialProjectilesPerk : SpacecraftProjectileMultipleRadialProjectilesPerk
    {
        /// <summary>
        /// Radial chain that mirrors the straight one in levels, priorities and multipliers, but
        /// its dependencies stay within the radial types.
        /// </summary>
        public SpacecraftDoubleRadialProjectilesPerk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 15
            },
            nrOfProjectiles: 2)
        {
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 1;
            ActivationPriority = 10;
        }
    }

    /// <summary>
    /// Spaceship shoots 3 radial Projectiles at a time on voluntary fire(Both Lasers & Cannons)
    /// Even though this is an advanced multiple projectiles perk the logic is rather easy
    /// That´s due the fact that the Multiple Projectiles was already programed on the base class
    /// Creating new Projectile Rays is fairly easy
    /// </summary>
    public class SpacecraftTripleRadialProjectilesPerk : SpacecraftProjectileMultipleRadialProjectilesPerk
    {
        /// <summary>
        /// Requires SpacecraftDoubleRadialProjectilesPerk.
        /// </summary>
        public SpacecraftTripleRadialProjectilesPerk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 30,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftDoubleRadialProjectilesPerk)
                        }
                    },
                    ProbabilityMultiplier = 1
                }
            },
            nrOfProjectiles: 3)
        {
            Rarity = FeatureRarity.Rare;
            MaxActiveCount = 1;
            ActivationPriority = 9;
        }
    }

    /// <summary>
    /// Spaceship shoots 4 radial Projectiles at a time on voluntary fire(Both Lasers & Cannons)
    /// </summary>
    public class SpacecraftQuadrupleRadialProjectilesPerk : SpacecraftProjectileMultipleRadialProjectilesPerk
    {
        /// <summary>
        /// Requires SpacecraftTripleRadialProjectilesPerk at level 50.
        /// </summary>
        public SpacecraftQuadrupleRadialProjectilesPerk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 50,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftTripleRadialProjectilesPerk)
                        }
                    },
                    ProbabilityMultiplier = 2
                }
            },
            nrOfProjectiles: 4)
        {
            Rarity = FeatureRarity.Epic;
            MaxActiveCount = 1;
            ActivationPriority = 8;
        }
    }

    /// <summary>
    /// Spaceship shoots 5 radial Projectiles at a time on voluntary fire(Both Lasers & Cannons)
    /// </summary>
    public class SpacecraftQuintupleRadialProjectilesPerk : SpacecraftProjectileMultipleRadialProjectilesPerk
    {
        /// <summary>
        /// Requires SpacecraftQuadrupleRadialProjectilesPerk at level 60.
        /// </summary>
        public SpacecraftQuintupleRadialProjectilesPerk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 60,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            DependencyType = typeof(SpacecraftQuadrupleRadialProjectilesPerk)
                        }
                    },
                    ProbabilityMultiplier = 2
                }
            },
            nrOfProjectiles: 5)
        {
            Rarity = FeatureRarity.Legendary;
            MaxActiveCount = 1;
            ActivationPriority = 7;
        }
    }
}

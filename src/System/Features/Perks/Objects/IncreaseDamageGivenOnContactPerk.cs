/*
 * Acts as a flag perk: Activate is empty, and the perk offers a public contact-damage multiplier
 * of 2.0. Its availability configuration lists DecreaseDamageTakenOnContactPerk as its one
 * blocking dependency, with probability multiplier 8.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class IncreaseDamageGivenOnContactPerk : PerkBase<FeatureConfig>
    {
        /// <summary>
        /// Public and mutable, with a default of 2.0, where the decrease perk uses 0.33.
        /// </summary>
        public float DamageOnContactMultiplier = 2.0f;

        public IncreaseDamageGivenOnContactPerk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 10,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = new List<PerkDependenciesConfiguration>
                    {
                        new PerkDependenciesConfiguration
                        {
                            // No Mode is set and the set has a single entry. ProbabilityMultiplier
                            // 8 is the highest value in these files.
                            DependencyType = typeof(DecreaseDamageTakenOnContactPerk)
                        }
                    },
                    ProbabilityMultiplier = 8
                }
            })
        {
            MaxActiveCount = 1;
            Rarity = FeatureRarity.Epic;
        }

        /// <summary>
        /// Empty, so activation changes nothing on its own.
        /// </summary>
        public override void Activate()
        {
            // So called "PerkLessFeatureFlag" feature.
        }
    }
}

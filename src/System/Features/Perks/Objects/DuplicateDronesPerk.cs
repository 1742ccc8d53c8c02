/*
 * Sets up a drone multiplier perk with factor 2, availability level 20, Rare rarity and a
 * MaxActiveCount of 2.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class DuplicateDronesPerk : DroneMultiplierPerk
    {
        /// <summary>
        /// The dependency set holds every AllDrones preset joined by Or logic at probability
        /// multiplier 1. The trailing 2 is the factor passed to the base.
        /// </summary>
        public DuplicateDronesPerk() : base(
            new PerkAvailabilityConfiguration
            {
                Level = 20,
                BlockingDependencies = new MultiplePerkDependencyConfiguration
                {
                    PerkDependencies = PerkDependencyConfigurationPresets.AllDrones,
                    Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                    ProbabilityMultiplier = 1
                }
            }, 2)
        {
            MaxActiveCount = 2;
            Rarity = FeatureRarity.Rare;
        }
    }
}

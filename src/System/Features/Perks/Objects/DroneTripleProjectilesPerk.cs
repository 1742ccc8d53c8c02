/*
 * Declares a drone perk. It hands DroneProjectileMultiplierPerk an availability Level of 10, a
 * blocking-dependency set built from the AllDrones preset in Or mode with probability multiplier
 * 1, and the value 2. It is Uncommon, with up to four active.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class DroneTripleProjectilesPerk : DroneProjectileMultiplierPerk
    {
        public DroneTripleProjectilesPerk() : base(new PerkAvailabilityConfiguration
        {
            Level = 10,
            BlockingDependencies = new MultiplePerkDependencyConfiguration
            {
                Mode = MultiplePerkDependencyConfiguration.LogicMode.Or,
                ProbabilityMultiplier = 1,
                PerkDependencies = PerkDependencyConfigurationPresets.AllDrones
            }
        }, 2)
        {
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 4;
        }
    }
}

/*
 * Holds the data that every perk carries: its availability configuration, an Id set to the
 * concrete class name, a description, an activation priority and a rarity. Because the Id comes
 * from the class name, two instances of one class share an Id.
 */
using System.ComponentModel;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks
{
    public abstract class PerkBase<T> : GenericFeatureBase<T>, IPerk where T : FeatureConfig
    {
        protected PerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration)
        {
            AvailabilityConfiguration = perkAvailabilityConfiguration;
            Id = GetType().Name;
        }

        public string Description { get; set; }
        public int ActivationPriority { get; set; }
        public PerkAvailabilityConfiguration AvailabilityConfiguration { get; set; }
        public FeatureRarity Rarity { get; set; }
    }
}

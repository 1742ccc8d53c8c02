/*
 * Sets up the chance-related health perk with availability level 0 and a value of 0.05. It is
 * marked Uncommon and limited to one active copy.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class HealthForEachChancePerk : HealthPerChanceRelatedPerkBase
    {
        public HealthForEachChancePerk() : base(new PerkAvailabilityConfiguration { Level = 0 }, 0.05f)
        {
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 1;
        }
    }
}

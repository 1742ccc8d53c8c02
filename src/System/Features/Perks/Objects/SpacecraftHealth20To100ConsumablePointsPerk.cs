/*
 * Gives the health-below base level 25 and the values 0.2 and 1.0, allowing up to two copies rated
 * Rare.
 */
using Assets.Scripts.System.Features.Perks.Observable;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class SpacecraftHealth20To100ConsumablePointsPerk : SpacecraftHealthLowerThanToConsumablePointsPerkBase
    {
        public SpacecraftHealth20To100ConsumablePointsPerk()
            : base(new PerkAvailabilityConfiguration { Level = 25 },0.2f,1.0f)
        {
            MaxActiveCount = 2;
            Rarity = FeatureRarity.Rare;
        }
    }
}

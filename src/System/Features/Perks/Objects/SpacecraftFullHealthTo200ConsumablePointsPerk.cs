/*
 * Gives the health-above base level 50 and the values 1.0 and 2.0, allowing up to two copies rated
 * Epic.
 */
using Assets.Scripts.System.Features.Perks.Observable;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class SpacecraftFullHealthTo200ConsumablePointsPerk : SpacecraftHealthHigherThanToConsumablePointsPerkBase
    {
        public SpacecraftFullHealthTo200ConsumablePointsPerk()
            : base(new PerkAvailabilityConfiguration { Level = 50 },1.0f, 2.0f)
        {
            MaxActiveCount = 2;
            Rarity = FeatureRarity.Epic;
        }
    }
}

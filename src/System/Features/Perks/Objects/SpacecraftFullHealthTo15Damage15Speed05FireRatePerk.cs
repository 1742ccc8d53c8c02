/*
 * Passes level 20 and the values 0.15, 0.15 and 0.05 to the full-health base, allowing one copy
 * rated Uncommon.
 */
using Assets.Scripts.System.Features.Perks.Observable;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class SpacecraftFullHealthTo15Damage15Speed05FireRatePerk : SpacecraftDamageSpeedFireRateWhenFullHealthPerkBase
    {
        public SpacecraftFullHealthTo15Damage15Speed05FireRatePerk()
            : base(new PerkAvailabilityConfiguration { Level = 20 },0.15f, 0.15f, 0.05f)
        {
            MaxActiveCount = 1;
            Rarity = FeatureRarity.Uncommon;
        }
    }
}

/*
 * Sets up the heal-after-hit base class with availability level 40, 0.08 base probability and 0.1
 * health percentage, and marks it Rare.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    internal class GiveHealthAfterHitPerk : GiveHealthAfterHitPerkBase
    {
        public GiveHealthAfterHitPerk() : base(
           new PerkAvailabilityConfiguration { Level = 40 }, baseProbability: 0.08f, healthPercentage: 0.1f)
        {
            Rarity = FeatureRarity.Rare;
        }
    }
}

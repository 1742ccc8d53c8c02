/*
 * Sets up the on-hit navigation-disabling base class with availability level 20, 0.1 base
 * probability and a freeze time of 3.0, and marks it Uncommon.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class DeactivateEnemiesNavigationOnHitPerk : DeactivateEnemiesNavigationOnHitPerkBase
    {
        public DeactivateEnemiesNavigationOnHitPerk() : base(
            new PerkAvailabilityConfiguration { Level = 20 },
            baseProbability: 0.1f, freezeTime: 3.0f)
        {
            Rarity = FeatureRarity.Uncommon;
        }
    }
}

/*
 * Sets up the on-hit damage-all base class with availability level 20, 0.1 base probability and
 * 0.1 damage percentage, and marks it Rare.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class DamageAllOnHitPerk : DamageAllOnHitPerkBase
    {
        public DamageAllOnHitPerk() : base(
            new PerkAvailabilityConfiguration { Level = 20 },
            baseProbability: 0.1f, damagePercentage: 0.1f)
        {
            Rarity = FeatureRarity.Rare;
        }
    }
}

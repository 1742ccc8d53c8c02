/*
 * Sets up the on-hit weapon-disabling base class with availability level 20, 0.1 base probability
 * and a time of 3, and marks it Uncommon.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class DeactivateEnemyWeaponsOnHitPerk : DeactivateWeaponsOnHitPerkBase
    {
        public DeactivateEnemyWeaponsOnHitPerk() : base(
            new PerkAvailabilityConfiguration { Level = 20 },
            baseProbability: 0.1f, time: 3f)
        {
            Rarity = FeatureRarity.Uncommon;
        }
    }
}

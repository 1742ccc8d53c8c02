/*
 * Configures a Common perk on RangedProjectilesPerkBase with availability Level 15 and the values
 * 3.5 and 1, allowing at most two activations through MaxActiveCount.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class RangedProjectilesPerk : RangedProjectilesPerkBase
    {
        public RangedProjectilesPerk() : base(new PerkAvailabilityConfiguration {Level = 15},
            3.5f,
            1f)
        {
            MaxActiveCount = 2;
            Rarity = FeatureRarity.Common;
        }
    }
}

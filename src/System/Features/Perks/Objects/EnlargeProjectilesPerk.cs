/*
 * Sets up a projectile scaling perk with step 1 and availability level 25. It is marked Uncommon
 * and allows up to six active copies.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class EnlargeProjectilesPerk : ProjectileScalingPerk
    {
        public EnlargeProjectilesPerk() : base(new PerkAvailabilityConfiguration { Level = 25 }, 1)
        {
            MaxActiveCount = 6;
            Rarity = FeatureRarity.Uncommon;
        }
    }
}

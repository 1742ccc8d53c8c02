/*
 * Defines two Uncommon perks, one for projectiles and one for the spacecraft, that each pass -1 to
 * their scaling base class; both use availability Level 25 and cap MaxActiveCount at 3.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class ShrinkProjectilesPerk : ProjectileScalingPerk
    {
        public ShrinkProjectilesPerk() : base(new PerkAvailabilityConfiguration {Level = 25}, -1)
        {
            MaxActiveCount = 3;
            Rarity = FeatureRarity.Uncommon;
        }
    }

    public class ShrinkSpacecraftPerk : SpacecraftScalingPerk
    {
        public ShrinkSpacecraftPerk() : base(new PerkAvailabilityConfiguration {Level = 25}, -1)
        {
            MaxActiveCount = 3;
            Rarity = FeatureRarity.Uncommon;
        }
    }
}

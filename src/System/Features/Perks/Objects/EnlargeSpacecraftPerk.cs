/*
 * Sets up a spacecraft scaling perk with step 1 and availability level 25. It is marked Uncommon
 * and allows up to three active copies.
 */
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class EnlargeSpacecraftPerk : SpacecraftScalingPerk
    {
        public EnlargeSpacecraftPerk() : base(new PerkAvailabilityConfiguration { Level = 25 }, 1)
        {
            MaxActiveCount = 3;
            Rarity = FeatureRarity.Uncommon;
        }
    }
}

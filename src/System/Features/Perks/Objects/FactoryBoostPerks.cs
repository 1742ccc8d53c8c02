/*
 * Defines four Legendary factory boost perks, all at availability level 100 and all with
 * MaxActiveCount 0. Three of them pass 0.2 to SpacecraftStatsPerk, each in a different one of the
 * four stat positions. The fourth, the ram perk, changes nothing when activated and only exposes a
 * ram increment that scales with its active count.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class FactoryBoostHealthPerk : SpacecraftStatsPerk
    {
        public FactoryBoostHealthPerk() : base(
            new PerkAvailabilityConfiguration { Level = 100 }, 0.2f, 0, 0, 0)
        {
            MaxActiveCount = 0; // no weights
            Rarity = FeatureRarity.Legendary;
        }
    }

    public class FactoryBoostSpeedPerk : SpacecraftStatsPerk
    {
        public FactoryBoostSpeedPerk() : base(
            new PerkAvailabilityConfiguration { Level = 100 }, 0, 0, 0.2f, 0)
        {
            MaxActiveCount = 0; // no weights
            Rarity = FeatureRarity.Legendary;
        }
    }

    public class FactoryBoostDamagePerk : SpacecraftStatsPerk
    {
        public FactoryBoostDamagePerk() : base(
            new PerkAvailabilityConfiguration { Level = 100 }, 0, 0, 0, 0.2f)
        {
            MaxActiveCount = 0; // no weights
            Rarity = FeatureRarity.Legendary;
        }
    }

    public class FactoryBoostRamPerk : OneTimePerk<SpacecraftFeatureConfig>
    {
        /// <summary>
        /// The increment each active copy adds.
        /// </summary>
        private const int _ramIncrement = 4;

        public FactoryBoostRamPerk() : base(new PerkAvailabilityConfiguration { Level = 100 })
        {
            MaxActiveCount = 0;
            Rarity = FeatureRarity.Legendary;
        }

        /// <summary>
        /// Returns ActiveCount times 4. For example, three active copies give 12, and no active
        /// copies give 0.
        /// </summary>
        public int GetRamIncrement()
        {
            return ActiveCount * _ramIncrement;
        }

        /// <summary>
        /// Does nothing on purpose, so the perk counts as activated while its value is only read
        /// through GetRamIncrement.
        /// </summary>
        public override void Activate()
        {
            // Marker class. It tricks Perk Service into thinking that the perk does something
        }
    }
}

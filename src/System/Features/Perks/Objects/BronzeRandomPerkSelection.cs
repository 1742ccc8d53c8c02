/*
 * Sets RandomPerkSelectionBase up with level 20 and the value 0, the lowest of the bronze, silver
 * and gold selections here, and rates it Uncommon.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks.OneTime;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class BronzeRandomPerkSelection : RandomPerkSelectionBase
    {
        public BronzeRandomPerkSelection()
            : base(new PerkAvailabilityConfiguration { Level = 20}, 0)
        {
            Rarity = FeatureRarity.Uncommon;
        }


    }
}

using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Perk increases the number of selectable perks in perk selection screen. 
    /// </summary>
    public class PerkSelectionIncrementPerk : PerkBase<FeatureConfig>
    {
        public PerkSelectionIncrementPerk():base(new PerkAvailabilityConfiguration{Level = 0})
        {
            Rarity = FeatureRarity.Uncommon;
        }

        public override void Activate()
        {
            // no implementation
        }
    }
}

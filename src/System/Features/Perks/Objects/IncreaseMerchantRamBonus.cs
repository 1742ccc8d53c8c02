/*
 * Declares a one-copy Rare perk whose value is read through GetRamIncrement rather than applied in
 * Activate.
 */
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class IncreaseMerchantRamBonus : OneTimePerk<FeatureConfig>
    {
        private readonly int _ramIncrement;

        public IncreaseMerchantRamBonus() : base(new PerkAvailabilityConfiguration
        {
            Level = 0
        })
        {
            MaxActiveCount = 1;
            Rarity = FeatureRarity.Rare;
            _ramIncrement = 2;
        }

        public int GetRamIncrement()
        {
            // Two per active copy: 0 when not picked, and 2 with its single allowed copy.
            return ActiveCount*_ramIncrement;
        }

        public override void Activate()
        {
        }
    }
}

/*
 * Acts as a flag perk: its Activate does nothing, so its effect comes only from being active and
 * from its public contact-damage multiplier.
 */
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class DecreaseDamageTakenOnContactPerk : PerkBase<FeatureConfig>
    {
        /// <summary>
        /// Public and mutable, with a default of 0.33.
        /// </summary>
        public float DamageOnContactMultiplier = 0.33f;

        public DecreaseDamageTakenOnContactPerk() : base(new PerkAvailabilityConfiguration { Level = 20 })
        {
            MaxActiveCount = 1;
            Rarity = FeatureRarity.Rare;
        }

        public override void Activate()
        {
            // So called "PerkLessFeatureFlag" feature.
        }
    }
}

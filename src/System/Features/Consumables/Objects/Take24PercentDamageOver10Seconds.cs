/*
 * Passes 0.24, 0.1 and 10 to TakeDamageOverTimeConsumable, in that order, and rates the consumable
 * Uncommon.
 */
using Assets.Scripts.System.Features.Consumables.Generic;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class Take24PercentDamageOver10Seconds : TakeDamageOverTimeConsumable
    {
        public Take24PercentDamageOver10Seconds()
            : base(0.24f, 0.1f, 10f)
        {
            Rarity = FeatureRarity.Uncommon;
        }
    }
}

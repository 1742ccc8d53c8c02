/*
 * Hands the single value 0.18 to TakeDamageToEnemiesConsumableBase and sets the consumable's
 * rarity to Rare.
 */
using Assets.Scripts.System.Features.Consumables.Generic;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class Take18DamageConsumable : TakeDamageToEnemiesConsumableBase
    {
        public Take18DamageConsumable()
            : base(0.18f)
        {
            Rarity = FeatureRarity.Rare;
        }
    }
}

/*
 * Uncommon consumable that freezes the current wave's enemies for an ActivationTime of 7, then
 * unfreezes them.
 */
using Assets.Scripts.System.Features.Consumables.Generic;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class DeactivateEnemeiesNavigationConsumable : DeactivateEnemiesNavigationConsumableBase
    {
        public DeactivateEnemeiesNavigationConsumable() : base(7f)
        {
            Rarity = FeatureRarity.Uncommon;
        }
    }
}

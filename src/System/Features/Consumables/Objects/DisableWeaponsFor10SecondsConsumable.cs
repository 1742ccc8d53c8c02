/*
 * Uncommon consumable that switches off the current enemies' weapons for an ActivationTime of 10.
 */
using Assets.Scripts.System.Features.Consumables.Generic;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class DisableWeaponsFor10SecondsConsumable : DeactivateEnemyWeaponsConsumableBase
    {
        public DisableWeaponsFor10SecondsConsumable() : base(10)
        {
            Rarity = FeatureRarity.Uncommon;
        }
    }
}

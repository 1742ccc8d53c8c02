/*
 * Epic consumable: for ActivationTime 6, the time scale is changed by +0.4 and a damage multiplier
 * of 2 is applied.
 */
using Assets.Scripts.System.Features.Consumables.Generic;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class DamageUpTimeScaleUpConsumable : TimeScaleUpAndDamageUpConsumableBase
    {
        public DamageUpTimeScaleUpConsumable() : base(6f, .4f, 2f)
        {
            Rarity = FeatureRarity.Epic;
        }
    }
}

/*
 * Epic bullet time: ActivationTime 8, time-scale change of -0.4, and player speed multiplier 0.3.
 */
using Assets.Scripts.System.Features.Consumables.Generic;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class BulletTimeConsumable : BulletTimeConsumableBase
    {
        public BulletTimeConsumable() : base(8, -0.4f, 0.3f)
        {
            Rarity = FeatureRarity.Epic;
        }
    }
}

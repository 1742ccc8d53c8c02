/*
 * Uncommon barrage: 60 missiles from above and below and 40 from the sides, each dealing 4 damage.
 */
using Assets.Scripts.System.Features.Consumables.Generic;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    internal class MissileBarrageConsumable : MissileBarrageConsumableBase
    {
        public MissileBarrageConsumable() : base(60, 40, 4)
        {
            Rarity = FeatureRarity.Uncommon;
        }
    }
}

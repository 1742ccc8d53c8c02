/*
 * Builds a RandomConsumableConsumableBase whose type list holds only this class itself, and rates
 * the result Rare.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.System.Features.Consumables.Generic;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class RandomConsumableConsumable : RandomConsumableConsumableBase
    {
        public RandomConsumableConsumable()
            : base(new List<Type> {typeof (RandomConsumableConsumable)})
        {
            Rarity = FeatureRarity.Rare;
        }
    }
}

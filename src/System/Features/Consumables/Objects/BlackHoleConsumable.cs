/*
 * Rare black hole with ActivationTime 4 and 900 total core damage, i.e. 225 per unit of time.
 */
using Assets.Scripts.System.Features.Consumables.Generic;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class BlackHoleConsumable : BlackHoleConsumableBase
    {
        public BlackHoleConsumable() : base(4, 900)
        {
            Rarity = FeatureRarity.Rare;
        }
    }
}

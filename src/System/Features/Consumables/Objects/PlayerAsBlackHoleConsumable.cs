/*
 * Fixes the two numbers PlayerAsBlackHoleConsumableBase takes, 4.0 and 700.0, and rates the
 * consumable Legendary.
 */
using Assets.Scripts.System.Features.Consumables.Generic;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class PlayerAsBlackHoleConsumable : PlayerAsBlackHoleConsumableBase
    {
        public PlayerAsBlackHoleConsumable()
            : base(4.0f, 700.0f)
        {
            Rarity = FeatureRarity.Legendary;
        }
    }
}

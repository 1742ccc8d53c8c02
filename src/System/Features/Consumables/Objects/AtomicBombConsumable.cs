/*
 * Legendary atomic bomb consumable whose projectile deals 550 damage on each activation.
 */
using Assets.Scripts.System.Features.Consumables.Generic;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class AtomicBombConsumable : AtomicBombConsumableBase
    {
        public AtomicBombConsumable() : base(550f)
        {
            Rarity = FeatureRarity.Legendary;
        }
    }
}

/*
 * Epic consumable that throws the "Grenade S" weapon as a black hole dealing 800 core damage per
 * tick.
 */
using Assets.Scripts.System.Features.Consumables.Generic;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class BlackHoleGrenadeConsumable : BlackHoleProjectileConsumableBase
    {
        public BlackHoleGrenadeConsumable() : base("Grenade S", 800)
        {
            Rarity = FeatureRarity.Epic;
        }
    }
}

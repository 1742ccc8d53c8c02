/*
 * Configures ShieldConsumableBase with 10, a fully opaque dark violet Color32 (47, 0, 114, 255),
 * true and 0.5, and rates it Epic.
 */
using Assets.Scripts.System.Features.Consumables.Generic;
using UnityEngine;

namespace Assets.Scripts.System.Features.Consumables.Objects
{
    public class SpacecraftShieldConsumable : ShieldConsumableBase
    {
        public SpacecraftShieldConsumable()
            : base(10, new Color32(47, 0, 114, 255), true, 0.5f)
        {
            Rarity = FeatureRarity.Epic;
        }
    }
}

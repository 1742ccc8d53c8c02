/*
 * Configures RandomGameplayChangePerkBase for level 35, one active copy and Uncommon rarity; this
 * class adds no behaviour of its own.
 */
using Assets.Scripts.IOToolkit.ComponentModel.Binding;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    using Assets.Scripts.System.Features.Perks.OneTime;
    using Assets.Scripts.System.Helpers;

    public class RandomGameplayChangePerk :RandomGameplayChangePerkBase
    {
        public RandomGameplayChangePerk()
            : base(new PerkAvailabilityConfiguration { Level = 35 })
        {
            MaxActiveCount = 1;
            Rarity = FeatureRarity.Uncommon;
        }
    }
}

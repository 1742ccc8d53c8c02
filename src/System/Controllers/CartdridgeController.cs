/*
 * Manages cartridges that grant perks or consumables. Adding a cartridge picks a feature of the
 * requested rarity, records the cartridge in the player metrics and logs it. Activating a
 * cartridge looks up its feature by the RewardType id and applies it activeCount times through the
 * perk or consumable controller. It then subtracts that count from the player's stock and logs the
 * activation.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Features;
using Assets.Scripts.System.Features.Consumables;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Assets.Scripts.System.Controllers
{
    public class CartdridgeController : IDataController
    {
        [Inject]
        public MetricsController MetricsController { get; set; }

        [Inject]
        public PerkController PerkController { get; set; }

        [Inject]
        public ConsumableController ConsumableController { get; set; }

        public List<Cartdridge> ActiveCartdridges { get; private set; }

        public List<Cartdridge> Cartdridges { get; private set; }

        
        public void Load()
        {
            // References the player's stored list rather than copying it.
            Cartdridges = MetricsController.Metrics.PlayerMetrics.AvailableCartridges;
            ActiveCartdridges = new List<Cartdridge>();
        }

        private void UnistallCartdridge(Cartdridge cartdridge, int activeCount)
        {
             MetricsController.Metrics.PlayerMetrics.RemoveCountFromCartdridge(cartdridge, activeCount);
        }

        public void Save()
        {
            
        }


        public void ActivateCartdridge(Cartdridge cartdridge, int activeCount)
        {
            // Activation runs first, so a missing feature id throws before the stock is reduced.
            Activate(cartdridge, activeCount);
            UnistallCartdridge(cartdridge, activeCount);
            Log.Instance.ReportCartdridge(true, activeCount, cartdridge);
        }


        private void Activate(Cartdridge cartdridge, int activeCount)
        {
            var lookup = cartdridge.RewardType;

            global::System.Action<IFeature> activate;
            IFeature cartFind;

            // Perk cartridges go through ActivatePerk and consumable ones through Unlock; any
            // other type returns with nothing activated.
            if (cartdridge.Type == CartridgeType.Perk)
            {
                activate = p => PerkController.ActivatePerk(p as IPerk);
                cartFind = Find(PerkController.Perks, lookup);
            }
            else if (cartdridge.Type == CartridgeType.Consumable)
            {
                activate = p => ConsumableController.Unlock(p as IConsumable);
                cartFind = Find(ConsumableController.Consumables, lookup);
            }
            else
            {
                return;
            }

            Activate(activate, activeCount, cartFind);
        }

        private T Find<T>(IEnumerable<T> elems, string id) where T : IFeature
        {
            // First throws InvalidOperationException when no feature has the id.
            return elems.First(e => e.Id == id);
        }

        private void Activate<T>(global::System.Action<T> activateFunction, int count, T obj) where T : IFeature
        {
            // A count of 3 calls the function three times; zero or a negative count calls it none.
            for (int i = 0; i < count; i++)
            {
                activateFunction(obj);
            }
        }

        public Cartdridge AddCartdridgeOfType(CartridgeRarity rarity, int count = 1)
        {
            var feature = GetFeatureOfType(rarity);


            // RewardType stores the feature id that Activate later looks up; any feature that is
            // not an IPerk is recorded as a consumable.
            var result = new Cartdridge
            {
                Count = count,
                Rarity = rarity,
                RewardType = feature.Id,
                Type = feature is IPerk ? CartridgeType.Perk : CartridgeType.Consumable
            };
            
            MetricsController.Metrics.PlayerMetrics.AddCartdridge(result);
            
            Log.Instance.ReportCartdridge(false, 0, result);

            return result;
        }

        private IFeature GetFeatureOfType(CartridgeRarity rarity)
        {
            // The cast keeps the underlying numeric value, so each CartridgeRarity must share its
            // value with the matching FeatureRarity.
            var queryRarity = (FeatureRarity)rarity;
            // Perks and consumables are combined, passed to CollectionHelpers.Shuffle, filtered to
            // the requested rarity, and the first match is taken. First throws when no feature has
            // that rarity.
            var query = CollectionHelpers.Shuffle(PerkController.Perks.Cast<IFeature>()
                       .Union(ConsumableController.Consumables.Cast<IFeature>())
                       .Union(ConsumableController.Consumables.Cast<IFeature>())
                       .Union(ConsumableController.Consumables.Cast<IFeature>())
                       .Union(ConsumableController.Consumables.Cast<IFeature>())
                       .Union(ConsumableController.Consumables.Cast<IFeature>())
                       .Union(ConsumableController.Consumables.Cast<IFeature>()))
                       .Where(f => f.Rarity == queryRarity)
                       .First();
                      
            return query;
            
        }


       
    }
}

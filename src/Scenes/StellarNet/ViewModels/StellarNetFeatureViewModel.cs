/*
 * Builds display lists of perks and consumables from their controllers, pairing each feature with
 * its seen state and usage count from the matching feature counter in the metrics. RefreshFeatures
 * rebuilds both lists on each call and uses FillList for the shared mapping. Perks come out
 * ordered by rarity and consumables by name.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Slam;

namespace Assets.Scripts.Scenes.StellarNet.ViewModels
{
    public class StellarNetFeatureViewModel : ObservableObject
    {
        [Inject]
        public ConsumableController ConsumableController { get; set; }

        [Inject]
        public PerkController PerkController { get; set; }

        [Inject]
        public StellarNetController StellarNetController { get; set; }

        [Inject]
        public MetricsController MetricsController { get; set; }

        public List<FeatureInfo> Perks { get; set; }
        public List<FeatureInfo> Consumables { get; set; }

        public void RefreshFeatures()
        {
            var perks = new List<FeatureInfo>();
            FillList(perks, PerkController.Perks.Cast<IFeature>(), MetricsController.Metrics.FeatureMetrics.PerksCounter);
            // Ordering by the feature's rarity does not depend on the locked placeholder, so
            // hidden perks still sort by their real rarity.
            Perks = perks.OrderBy(p => p.Feature.Rarity).ToList();
            var consumables = new List<FeatureInfo>();
            FillList(consumables, ConsumableController.Consumables.Cast<IFeature>(), MetricsController.Metrics.FeatureMetrics.ConsumableCounter);
            // Name is read through the FeatureInfo getter, so every unseen consumable sorts as the
            // locked placeholder text. Those items group together instead of falling in order of
            // their real names.
            Consumables = consumables.OrderBy(c => c.Name).ToList();
        }

        /// <summary>
        /// Appends one FeatureInfo per feature to the given list. Unlocked is always set to true,
        /// while Seen and Usages from the counter decide which text the FeatureInfo getters reveal.
        /// </summary>
        private void FillList(List<FeatureInfo> list, IEnumerable<IFeature> features, ObjectAppearanceActionEventCounter eventCounter)
        {
            list.AddRange(features.Select(feature => new FeatureInfo
            {
                Name = ResourceHelper.GetName(feature),
                Description = ResourceHelper.GetDescription(feature),
                Seen = eventCounter.HasBeenSeen(feature),
                Unlocked = true,
                Usages = eventCounter.GetActions(feature),
                Feature = feature
            }));
        }
    }
}

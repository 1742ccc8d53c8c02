/*
 * Turns the player's StellarNet data into progress fractions for perks, consumables, bosses,
 * spacecraft unlocks and missions, then averages those five into Overall. CalculateProgress sets
 * every value in one pass, and the views only read the properties afterwards. It has to run after
 * the injected view models hold their data, because the spacecraft list stays null until
 * InitializeSpacecraftsInfo has built it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Slam.Model;
using UnityEngine;

namespace Assets.Scripts.Scenes.StellarNet.ViewModels
{
    public class StellarNetProgressViewModel : ObservableObject
    {
        [Inject]
        public StellarNetFeatureViewModel StellarNetFeatureViewModel { get; set; }

        [Inject]
        public StellarNetBossViewModel StellarNetBossViewModel { get; set; }

        [Inject]
        public StellarNetSpacecraftsViewModel StellarNetSpacecraftsViewModel { get; set; }

        [Inject]
        public SpacecraftController SpacecraftController { get; set; }

        [Inject]
        public MetricsController MetricsController { get; set; }

        [Inject]
        public StellarNetMissionViewModel MissionViewModel { get; set; }

        public float Overall { get; private set; }

        public float Perks { get; private set; }

        public float Consumables { get; private set; }

        public float Spacecrafts { get; private set; }

        public float Bosses { get; private set; }

        public float Achievements { get; private set; }

        public float Missions { get; private set; }

        public void CalculateProgress()
        {
            Perks = CalculateFeatureProgress(StellarNetFeatureViewModel.Perks);
            Consumables = CalculateFeatureProgress(StellarNetFeatureViewModel.Consumables);
            Bosses = CalculateBossesProgress();
            Spacecrafts = CalculateSpacecrafsProgress();
            Missions = CalculateMissions();
            // This is a plain mean of five fractions: 0.5, 1, 0.25, 0.75 and 0.5 give 3 / 5 = 0.6.
            Overall = (Bosses + Spacecrafts + Perks + Consumables + Missions) / 5f;
        }

        private float CalculateMissions()
        {
            // The cast makes this a float division, so a TotalMissions of 0 gives NaN or infinity
            // instead of throwing.
            return (float) MissionViewModel.CompletedMissions / MissionViewModel.TotalMissions;
        }

        private float CalculateSpacecrafsProgress()
        {
            var spacecrafts = StellarNetSpacecraftsViewModel.Spacecrafts;
            return (float) spacecrafts.Count(s => s.IsUnlocked) / spacecrafts.Count;
        }

        private float CalculateBossesProgress()
        {
            var spacecraftList = SpacecraftController.GetPlayableSpacecrafts();


            // Each boss counts for up to five kills per playable spacecraft, so 4 bosses and 3
            // spacecraft need 60.
            var levelsNeeded = StellarNetBossViewModel.BossData.Count * spacecraftList.Count * 5;

            var completedLevels = 0;
            var metric = MetricsController.Metrics.PlayerMetrics.SpacecraftRelatedMetrics;
            foreach (var model in spacecraftList)
            {
                var spacecraftMetric = metric.Get(model.Name);

                // A spacecraft with no metrics recorded under its Name adds nothing but still
                // counts toward levelsNeeded.
                if (spacecraftMetric == null)
                    continue;

                // Each kill count is capped at five, so a table holding 7 and 2 adds 5 + 2 = 7.
                completedLevels += spacecraftMetric.BossesKillTable.Values.Sum(value => Math.Min(value, 5));
            }
            return completedLevels / (float)levelsNeeded;
        }

        private float CalculateFeatureProgress(List<FeatureInfo> features)
        {
            // Despite the variable names, the first count is features used at least once and the
            // second is features marked Seen.
            var seenCount = features.Where(f => f.Usages > 0).Count();
            var usedCount = features.Where(f => f.Seen).Count();

            // Each feature is worth two halves, seen and used: 4 features with 3 seen and 1 used
            // give 4 / 8 = 0.5. An empty list gives 0 / 0, which is NaN.
            return (seenCount + usedCount) / (features.Count * 2f);
        }
    }
}

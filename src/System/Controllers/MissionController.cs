/*
 * Picks one Bronze, one Silver and one Gold mission at random from the injected MissionCollection
 * for each run. Each mission is bound to the MetricDatabase that matches its Type, and the
 * controller tracks which missions are still active. When a mission reports IsCompleted, it leaves
 * the active list, so the completed ones are CurrentMissions minus the active ones. Load must be
 * called so that when MetricsController swaps its run or level database, the affected missions are
 * cleaned up and bound to the new one. GetRarityForMission draws a cartridge rarity from the
 * per-tier table.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Controllers
{
    public class MissionController : ObservableObject
    {
        /// <summary>
        /// In each tier the five probabilities add up to 1: Bronze is .5 + .38 + .085 + .025 + .01,
        /// and Gold gives Common no chance at all.
        /// </summary>
        public readonly ListDictionary<MissionType, MissionRewardProbabilty> MissionRewardProbabilties = new ListDictionary
            <MissionType, MissionRewardProbabilty>
        {
            {
                MissionType.Bronze,
                new[]
                {
                    new MissionRewardProbabilty(CartridgeRarity.Common, .5f),
                    new MissionRewardProbabilty(CartridgeRarity.Uncommon, .38f),
                    new MissionRewardProbabilty(CartridgeRarity.Rare, .085f),
                    new MissionRewardProbabilty(CartridgeRarity.Epic, .025f),
                    new MissionRewardProbabilty(CartridgeRarity.Legendary, .01f)
                }
            },
            {
                MissionType.Silver,
                new[]
                {
                    new MissionRewardProbabilty(CartridgeRarity.Common, .15f),
                    new MissionRewardProbabilty(CartridgeRarity.Uncommon, .3f),
                    new MissionRewardProbabilty(CartridgeRarity.Rare, .325f),
                    new MissionRewardProbabilty(CartridgeRarity.Epic, .15f),
                    new MissionRewardProbabilty(CartridgeRarity.Legendary, .075f)
                }
            },
            {
                MissionType.Gold,
                new[]
                {
                    new MissionRewardProbabilty(CartridgeRarity.Common, 0),
                    new MissionRewardProbabilty(CartridgeRarity.Uncommon, .05f),
                    new MissionRewardProbabilty(CartridgeRarity.Rare, .35f),
                    new MissionRewardProbabilty(CartridgeRarity.Epic, .35f),
                    new MissionRewardProbabilty(CartridgeRarity.Legendary, .25f)
                }
            }
        };

        /// <summary>
        /// Holds the current missions that are not yet completed; CurrentMissions keeps all three
        /// for the run.
        /// </summary>
        private readonly List<IMission> _activeMissions = new List<IMission>();

        public MissionController()
        {
            CurrentMissions = new ObservableList<IMission>();
        }
        [Inject]
        public MetricsController MetricsController { get; set; }
        [Inject]
        public List<IMission> MissionCollection { get; set; }

        public class MissionRewardProbabilty
        {
            public MissionRewardProbabilty(CartridgeRarity rarity, float probability)
            {
                Rarity = rarity;
                Probability = probability;
            }
            /// <summary>
            /// Cartridge rarity which should spawn
            /// </summary>
            public CartridgeRarity Rarity { get; set; }
            /// <summary>
            /// Probability from 0 to 1
            /// </summary>
            public float Probability { get; set; }
        }


        public ObservableList<IMission> CurrentMissions { get; private set; }

        public void Load()
        {
            MetricsController.PropertyChanged += MetricsChanged;
        }

        public void GenerateNewSetOfMissions()
        {
            // Still-active missions from the previous set get Cleanup here; completed ones already
            // had it when they finished.
            CleanUpMissions(_activeMissions);
            CurrentMissions.Clear();
            _activeMissions.Clear();
            _activeMissions.Add(GetAMissionOfType(MissionType.Bronze));
            _activeMissions.Add(GetAMissionOfType(MissionType.Silver));
            _activeMissions.Add(GetAMissionOfType(MissionType.Gold));

            CurrentMissions.AddRange(_activeMissions);
            // An empty property name tells listeners that every property may have changed.
            RaisePropertyChanged(string.Empty);

            ActivateMissions(_activeMissions);

            // Indexes 0 to 2, matching the three missions added above.
            Debug.LogFormat("[DDC] NEW RUN\nMissions\n{0}\n{1}\n{2}", CurrentMissions[0].Id, CurrentMissions[1].Id, CurrentMissions[2].Id);
        }

        public IEnumerable<IMission> GetCompletedMissions()
        {
            // If only the Silver mission has finished, it is the only one in CurrentMissions but
            // not in _activeMissions, so it alone is returned.
            return CurrentMissions.Except(_activeMissions);
        }

        public CartridgeRarity GetRarityForMission(MissionType missionType)
        {
            var rewardProbabilities = MissionRewardProbabilties[missionType];
            int randomVal = RandomHelpers.GetRandomPercentage() + 1;
            int accumulatedRarity = 0;

            // Each rarity covers a band as wide as its probability in whole percent, and the bands
            // are laid out in shuffled order. For Bronze shuffled as Common then Uncommon, a draw
            // of 60 passes 50 and stops at 88, returning Uncommon.
            foreach (var rewardProbabilty in rewardProbabilities.UniqueShuffle())
            {
                accumulatedRarity += (int)(rewardProbabilty.Probability * 100);
                if (randomVal <= accumulatedRarity)
                    return rewardProbabilty.Rarity;
            }
            // no mission was found, for unforseen problems return a random one
            return CollectionHelpers.Shuffle(rewardProbabilities).First().Rarity;
        }

        private void ActivateMissions(IEnumerable<IMission> missions)
        {
            foreach (var mission in missions)
            {
                var metrics = GetDatabase(mission.Type);
                // A null database, such as LevelMetrics between runs, leaves the mission unbound
                // until a later database swap re-activates it.
                if (metrics == null) continue;

                // Unsubscribing first keeps a single handler when the same mission is activated
                // again.
                mission.PropertyChanged -= Milestone_PropertyChanged;
                mission.PropertyChanged += Milestone_PropertyChanged;

                mission.Cleanup();
                mission.SetMetrics(metrics);
            }
        }

        private void Milestone_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var milestone = sender as IMission;
            // Both the property name and the current value are checked, so other property changes
            // and a reset to false are ignored.
            if (milestone.IsCompleted && e.PropertyName == "IsCompleted")
            {
                ReportMissionCompleted(milestone);

                // Detaching stops a completed mission from being reported again.
                milestone.PropertyChanged -= Milestone_PropertyChanged;
                milestone.Cleanup();
            }
        }

        private void ReportMissionCompleted(IMission milestone)
        {
            // The mission stays in CurrentMissions, which is how GetCompletedMissions finds it.
            _activeMissions.Remove(milestone);
            RaisePropertyChanged(string.Empty);
            Debug.Log("Mission complete " + milestone.GetType().Name);
        }

        private IMission GetAMissionOfType(MissionType type)
        {
            return CollectionHelpers.Shuffle(MissionCollection.Where(m => m.MissionType == type)).First();
        }

        private void CleanUpMissions(IEnumerable<IMission> missions)
        {
            foreach (var mission in missions)
            {
                mission.Cleanup();
            }
        }

        /// <summary>
        /// Maps Global, Level and Run to the matching database of MetricsController; None or any
        /// other value throws.
        /// </summary>
        private MetricDatabase GetDatabase(MilestoneType type)
        {
            switch (type)
            {
                case MilestoneType.Global:
                    return MetricsController.Metrics;
                case MilestoneType.Level:
                    return MetricsController.LevelMetrics;
                case MilestoneType.Run:
                    return MetricsController.RunMetrics;
                case MilestoneType.None:
                default:
                    throw new global::System.InvalidOperationException("Milestone without a type");
            }
        }

        private void MetricsChanged(object sender, PropertyChangedEventArgs e)
        {
            MilestoneType type;
            // Only run and level swaps are handled; every other property name returns early.
            if (e.PropertyName == MetricsController.LevelMetricsPropertyName)
            {
                type = MilestoneType.Level;
            }
            else if (e.PropertyName == MetricsController.RunMetricsPropertyName)
            {
                type = MilestoneType.Run;
            }
            else
            {
                return;
            }

            // ToList takes a snapshot of the matching missions before they are cleaned up and
            // re-activated.
            var toRefresh = _activeMissions.Where(a => a.Type == type).ToList();
            CleanUpMissions(toRefresh);
            ActivateMissions(toRefresh);
        }
    }
}

/*
 * Tracks achievements against game metrics. It expands generator entries into concrete
 * achievements, skips ones already recorded as completed, and registers the rest once their
 * dependencies are met. A registered achievement is unlocked, bound to the global, level or run
 * metrics database for its type, and watched for progress and completion, both of which are
 * reported. Level and run achievements are re-registered when those metric sets are replaced, and
 * dependants are registered when the completed-id list changes. Load must run before Save, which
 * detaches these handlers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Model;
using UnityEngine;
using ILogger = strange.extensions.context.api.ILogger;

namespace Assets.Scripts.System.Controllers
{
    public class AchievementController : IDataController
    {
        [Inject]
        public MetricsController MetricsController { get; set; }

        [Inject]
        public IMilestoneReporter AchievementReporter { get; set; }

        [Inject]
        public List<IAchievement> AchievementCollection { get; set; }
        
        /// <summary>
        /// Achievements currently bound to a database and listened to. This list is separate from
        /// AchievementCollection, which holds every achievement not yet completed.
        /// </summary>
        private readonly List<IAchievement> _activeAchievements = new List<IAchievement>();

        /// <summary>
        /// Copy of all achievements after generator expansion, including completed ones.
        /// </summary>
        public List<IAchievement> Achievements { get; private set; }

        public ObservableList<string> CompletedAchievementIds { get; private set; }

        public void Load()
        {

            var generators = AchievementCollection
                .Where(a => a is IAchievementGenerator);
            // ToList copies the matches first because the loop both adds to and removes from
            // AchievementCollection.
            foreach (IAchievementGenerator generator in generators.ToList())
            {
                AchievementCollection.AddRange(generator.GeneratedAchievements);
                AchievementCollection.Remove(generator as IAchievement);
            }

            Achievements = new List<IAchievement>(AchievementCollection);

            CompletedAchievementIds = MetricsController.Metrics.AchievementMetrics.CompletedAchievements;
            // Any change to the completed ids triggers registration of dependants whose
            // dependencies are now all complete.
            CompletedAchievementIds.PropertyChanged += CompletedAchievementIdsOnPropertyChanged;

            MetricsController.PropertyChanged += MetricsChanged;

            {
                // Achievements already completed in saved metrics are marked and dropped from
                // AchievementCollection, so they are never registered.
                var completedAches = AchievementCollection.Where(m => CompletedAchievementIds.Contains(m.Id)).ToList();
                foreach (var ach in completedAches)
                {
                    ach.IsCompleted = true;
                    AchievementCollection.Remove(ach);
                }

                // Root achievements are registered first, then dependants. An achievement whose
                // dependency ids are not all in the completed list waits until that list changes.
                RegisterAchievements(AchievementCollection.Where(a => a.Dependencies.Count == 0));

                RegisterDependantAchievements();
            }

        }

        public void Save()
        {
            CleanupAchievements(_activeAchievements);
            MetricsController.Metrics.AchievementMetrics.CompletedAchievements.PropertyChanged -= CompletedAchievementIdsOnPropertyChanged;
            MetricsController.PropertyChanged -= MetricsChanged;
        }

        /// <summary>
        /// Throws for any type other than the three handled.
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
                default:
                    throw new global::System.InvalidOperationException("Milestone without a type");
            }
        }

        private void CompletedAchievementIdsOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            RegisterDependantAchievements();
        }

        private void MetricsChanged(object sender, PropertyChangedEventArgs e)
        {
            MilestoneType type;
            // Only a replacement of the level or run metric set matters; any other property name
            // returns early.
            if (e.PropertyName == "LevelMetrics") type = MilestoneType.Level;
            else if (e.PropertyName == "RunMetrics") type = MilestoneType.Run;
            else return;

            var removeActs = _activeAchievements.Where(a => a.Type == type).ToList();
            CleanupAchievements(removeActs);
            // All is true for an empty dependency list, so root achievements of this type are
            // re-registered as well, against the new database.
            RegisterAchievements(AchievementCollection.Where(a => a.Type == type && a.Dependencies.All(id => CompletedAchievementIds.Contains(id))));
        }

        private void RegisterAchievements(IEnumerable<IAchievement> achievements)
        {
            foreach (var achievement in achievements.ToList())
            {
                // When the database for the achievement's type is null, the achievement is skipped
                // and stays unregistered.
                var database = GetDatabase(achievement.Type);
                if (database == null)
                    continue;

                // Removing the handler before adding it keeps one handler per achievement when the
                // same achievement is registered again.
                achievement.PropertyChanged -= Milestone_PropertyChanged;
                achievement.PropertyChanged += Milestone_PropertyChanged;

                achievement.IsUnlocked = true;
                _activeAchievements.Add(achievement);
                // Cleanup runs before SetMetrics binds the achievement to the database.
                achievement.Cleanup();
                achievement.SetMetrics(database);
            }
        }

        private void Milestone_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var achievement = sender as IAchievement;

            // The handler is detached before cleanup, so setting IsCompleted again afterwards is
            // not handled here a second time.
            if (achievement.IsCompleted && e.PropertyName == "IsCompleted")
            {
                achievement.PropertyChanged -= Milestone_PropertyChanged;
                ReportAchievementCompleted(achievement);
                achievement.Cleanup();
                achievement.IsCompleted = true;
            }

            if (e.PropertyName == "Progress")
            {
                // Every Progress change of an achievement that is still listened to is forwarded
                // to the reporter.
                AchievementReporter.ReportProgress(achievement);
            }
        }

        private void ReportAchievementCompleted(IAchievement achievement)
        {
            // The achievement is removed from both lists before reporting, so later registration
            // passes cannot pick it up again.
            _activeAchievements.Remove(achievement);
            AchievementCollection.Remove(achievement);

            AchievementReporter.ReportMilestone(achievement);
            Log.Instance.AchievementCompleted(achievement);
        }

        private void CleanupAchievements(IEnumerable<IAchievement> achievements)
        {
            // ToList is needed because Save passes _activeAchievements itself, which this loop
            // removes from.
            foreach (var achievement in achievements.ToList())
            {
                achievement.Cleanup();
                _activeAchievements.Remove(achievement);
            }
        }

        private void RegisterDependantAchievements()
        {
            // Selects only achievements with at least one dependency, all of them completed; root
            // achievements are registered by Load and MetricsChanged.
            RegisterAchievements(AchievementCollection.Where(a => a.Dependencies.Count != 0 && a.Dependencies.All(id => CompletedAchievementIds.Contains(id))).ToList());
        }
    }
}

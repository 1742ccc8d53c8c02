/*
 * Fans gameplay events out to a list of Log objects, each writing into its own MetricDatabase: one
 * for global metrics, one for the current run and one for the current level. Load reads the global
 * and run databases from the injected storages, registers a Log over each, and starts an analytics
 * session. RunStart and LevelStart swap in a fresh Log over a new database before forwarding the
 * event, so the new Log records that event too. Some events also go to the analytics service. The
 * three database properties raise change notifications that other controllers listen for.
 */
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.System;
using Assets.Scripts.System.Analytics;
using Assets.Scripts.System.Features.Consumables;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Level;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.System.Storage;
using ILog = Assets.Scripts.System.Slam.ILog;

namespace Assets.Scripts.System.Controllers
{
    /// <summary>
    /// Controller and data model for all metrics-related stuff.
    /// Everything related to managing, and logging goes here
    /// </summary>
    public class MetricsController : ObservableObject, IDataController, ILog
    {
        #region Properties

        [Inject]
        public GlobalMetricsDatabaseStorage GlobalMetricsStorage { get; set; }
        [Inject]
        public RunMetricsDatabaseStorage RunMetricsStorage { get; set; }
        
        [Inject]
        public IAnalyticsService AnalyticsService { get; set; }

        // controller/Model

        public const string MetricsPropertyName = "Metrics";
        private MetricDatabase _metricsDatabase;

        /// <summary>
        /// These names are passed to RaisePropertyChanged; MissionController compares incoming
        /// names against the run and level ones to decide which missions to re-bind.
        /// </summary>
        public const string RunMetricsPropertyName = "RunMetrics";
        private MetricDatabase _runMetricDatabase;

        public const string LevelMetricsPropertyName = "LevelMetrics";
        private MetricDatabase _levelDatabase;

        public MetricDatabase Metrics
        {
            get { return _metricsDatabase; }
            set
            {
                // Assigning a value equal to the current one raises no notification, so listeners
                // only react when the database is replaced.
                if (_metricsDatabase == value)
                {
                    return;
                }
                _metricsDatabase = value;
                RaisePropertyChanged(MetricsPropertyName);
            }
        }
        public MetricDatabase RunMetrics
        {
            get { return _runMetricDatabase; }
            set
            {
                if (_runMetricDatabase == value)
                {
                    return;
                }
                _runMetricDatabase = value;
                RaisePropertyChanged(RunMetricsPropertyName);
            }
        }
        public MetricDatabase LevelMetrics
        {
            get { return _levelDatabase; }
            set
            {
                if (_levelDatabase == value)
                {
                    return;
                }
                _levelDatabase = value;
                RaisePropertyChanged(LevelMetricsPropertyName);
            }
        }

        // Log holders

        private List<Log> _logs = new List<Log>();
        /// <summary>
        /// Kept so the run and level Logs can be taken out of _logs again when a new run or level
        /// replaces them.
        /// </summary>
        private Log _runLog;
        private Log _levelLog;

        #endregion
        
        #region API

        public void Load()
        {
            // A fresh list keeps a repeated Load from leaving Logs over older databases in place.
            _logs = new List<Log>();
            // Publishes this controller through the static Log.Instance so code that holds no
            // reference to it can still reach it.
            Log.Instance = this;

            Metrics = GlobalMetricsStorage.Load();
            RunMetrics = RunMetricsStorage.Load();

            // The global Log is not kept in a field, so neither remover ever takes it out; it
            // lives until the next Load.
            _logs.Add(new Log(Metrics));
            _logs.Add(_runLog = new Log(RunMetrics));

            // Runs after both Logs are registered so they receive the session start. The session
            // number is one more than the stored Openings count: with 4 stored openings, session 5
            // starts.
            StartSession(Metrics.GameMetrics.Openings + 1);
        }

        public void Save()
        {
            Save(true);
        }

        /// <summary>
        /// When sessionEnd is true, the analytics session is ended first, so the session events
        /// are already in Metrics when it is written.
        /// </summary>
        public void Save(bool sessionEnd)
        {
            if (sessionEnd)
                EndSession();

            // Only the global database is written here.
            GlobalMetricsStorage.Save(Metrics);
           
        }
        #endregion

        #region Logger Delegation

        private void AddNewLevelLogger()
        {
            // Removing first keeps at most one level Log in _logs.
            RemoveLevelLogger();

            // Assigning through the property raises the LevelMetrics notification, which
            // MissionController uses to re-bind level missions to the new database.
            _logs.Add(_levelLog = new Log(LevelMetrics = new MetricDatabase()));
            // The level Log is created after the run began, so it is handed the run's Levels here.
            _levelLog.RunStart(RunMetrics.GameMetrics.Levels);
        }

        private void RemoveLevelLogger()
        {
            // Before any level has started, _levelLog is null and Remove just finds nothing.
            // Setting LevelMetrics to null also notifies listeners.
            _logs.Remove(_levelLog);
            LevelMetrics = null;
        }

        private void AddNewRunLogger()
        {
            RemoveRunLogger();
            // A new run also drops the previous level Log, so no level database carries over
            // between runs.
            RemoveLevelLogger();

            // Replaces the run database loaded in Load with an empty one and raises the RunMetrics
            // notification.
            _logs.Add(_runLog = new Log(RunMetrics = new MetricDatabase()));
        }

        private void RemoveRunLogger()
        {
            _logs.Remove(_runLog);
        }

        public void ReportError(string content)
        {
            // Goes only to analytics; no Log sees errors.
            AnalyticsService.ReportError(content);
        }

        /// <summary>
        /// Invoked whenever a player is spawned
        /// </summary>
        /// <param name="player"></param>
        public void PlayerSpawn(Spacecraft player)
        {
            foreach (var log in _logs)
                log.PlayerSpawn(player);
        }

        /// <summary>
        /// Invoked whenver a player dies
        /// </summary>
        /// <param name="player"></param>
        public void PlayerDied(Spacecraft player, int waveIndex)
        {
            foreach (var log in _logs)
                log.PlayerDied(player, waveIndex);
        }

        /// <summary>
        /// Invoked whenever an enemy or player spacecraft is destroyed
        /// </summary>
        /// <param name="spacecraft"></param>
        public void SpacecraftDestroyed(Spacecraft spacecraft)
        {
            foreach (var log in _logs)
                log.SpacecraftDestroyed(spacecraft);
        }

        /// <summary>
        /// Invoked whenever a spacecraft is spawned
        /// </summary>
        /// <param name="spacecraft"></param>
        public void SpacecraftSpawn(Spacecraft spacecraft)
        {
            foreach (var log in _logs)
                log.SpacecraftSpawn(spacecraft);
        }

        /// <summary>
        /// Invoked when a level/wave starts
        /// </summary>
        /// <param name="lvl"></param>
        public void LevelStart(LevelDetails lvl)
        {
            // The level Log is swapped before forwarding, so the new one receives this LevelStart.
            AddNewLevelLogger();

            foreach (var log in _logs)
                log.LevelStart(lvl);
        }

        /// <summary>
        /// Invoked when a level/wave ends, either by player quitting, or winning
        /// </summary>
        /// <param name="lvl"></param>
        public void LevelEnd(LevelDetails lvl)
        {
            foreach (var log in _logs)
                log.LevelEnd(lvl);

            // Reported after every Log has handled LevelEnd, so the level database already holds
            // the end of the level. After RunStart and before the next LevelStart, LevelMetrics is
            // null.
            AnalyticsService.ReportLevel(LevelMetrics);
        }
        /// <summary>
        /// Invoked when a run-graph start. Only applicable for Story Mode.
        /// </summary>
        /// <param name="graph"></param>
        public void RunStart(Graph<LevelDetails> graph)
        {
            // The new run Log is registered before forwarding, so it receives this RunStart.
            AddNewRunLogger();
            foreach (var log in _logs)
                log.RunStart(graph);
        }
        /// <summary>
        /// Invoked when the run has finished. Only applicable for Story Mode
        /// </summary>
        public void RunEnd(RunEndedReason reason)
        {
            // Unlike LevelEnd, analytics gets the run database before the Logs handle RunEnd.
            AnalyticsService.ReportRun(RunMetrics, reason);

            foreach (var log in _logs)
                log.RunEnd(reason);
        }

        public void PerkSelected(IEnumerable<IPerk> perks, IPerk selectedPerk)
        {
            foreach (var log in _logs)
                log.PerkSelected(perks, selectedPerk);

            AnalyticsService.ReportPerks(perks, selectedPerk);
        }
        public void MerchantSelected(IEnumerable<Weapon> availableWeapons, IEnumerable<Weapon> selectedWeapons)
        {
            foreach (var log in _logs)
                log.MerchantSelected(availableWeapons, selectedWeapons);
        }
        public void SpacecraftSelected(IEnumerable<Spacecraft> availablespacecrafts, IEnumerable<Spacecraft> selectedSpacecrafts)
        {
            foreach (var log in _logs)
                log.SpacecraftSelected(availablespacecrafts, selectedSpacecrafts);
        }
        public void WeaponDealsDamage(Weapon w, bool isPlayer)
        {
            foreach (var log in _logs)
                log.WeaponDealsDamage(w, isPlayer);
        }

        public void AchievementCompleted(IMilestone achievement)
        {
            foreach (var log in _logs)
                log.AchievementCompleted(achievement);
        }
        public void StartSession(int sessionNr)
        {
            // Analytics is told before the Logs.
            AnalyticsService.SessionStart(sessionNr);

            foreach (var log in _logs)
                log.StartSession(sessionNr);
        }

        public void EndSession()
        {
            AnalyticsService.SessionEnd();

            foreach (var log in _logs)
                log.EndSession();
        }
        public void SpacecraftUnlocked(string name)
        {
            foreach (var log in _logs)
                log.SpacecraftUnlocked(name);
        }
        public void ConsumableUsed(IConsumable consumable)
        {
            foreach (var log in _logs)
                log.ConsumableUsed(consumable);
        }
        public void ConsumableUnlocked(IConsumable consumable)
        {
            foreach (var log in _logs)
                log.ConsumableUnlocked(consumable);
        }
        public void LogFormations(List<IFormationFactory> formations)
        {
            foreach (var log in _logs)
                log.LogFormations(formations);
        }

        public void ControllerConnected(string controllerName, string interfaceUsed)
        {
            // Goes only to analytics; no Log sees it.
            AnalyticsService.ReportController(controllerName, interfaceUsed);
        }

        public void PlayerQuit(Spacecraft playerSpacecraft, int waveId)
        {
            // Writes straight into the global database rather than through the Logs. It must run
            // before the next line, which reports the runtime type name of the formation recorded
            // here.
            Metrics.FormationMetrics.FormationKilledPlayer(waveId);
            AnalyticsService.ReportWaveQuit(playerSpacecraft, Metrics.FormationMetrics.FormationThatKilledPlayer.GetType().Name);
        }

        public void ReportMissions(bool completed, params IMission[] missions)
        {
            foreach (var log in _logs)
                log.ReportMissions(completed, missions);

            // Completed missions are reported one call per mission; missions that are not
            // completed go to analytics as one batch.
            if (completed)
                foreach (var mission in missions)
                    AnalyticsService.ReportMissionComplete(mission);
            else
                AnalyticsService.ReportMissions(missions);
        }

        public void ReportCartdridge(bool used, int count, params Cartdridge[] cartdridges)
        {
            foreach (var log in _logs)
                log.ReportCartdridge(used, count, cartdridges);

            // Used cartridges are reported one call each, with the same count; otherwise the whole
            // array is reported once.
            if (used)
                foreach (var cartdridge in cartdridges)
                    AnalyticsService.ReportCartdridgesUsage(cartdridge, count);

            else
                AnalyticsService.ReportCartdridges(cartdridges);
        }

        public void ReportDamage(DamageInfo info, bool forPlayer)
        {
            foreach (var log in _logs)
                log.ReportDamage(info, forPlayer);
        }

        #endregion
    }
}

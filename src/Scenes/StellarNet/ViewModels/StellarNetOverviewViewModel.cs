/*
 * Gathers headline play statistics from the metrics store: per-level visits and wins, run and
 * completed-run counts, deaths, total kills and a formatted time in game. InitializeOverview
 * rebuilds the level list on each call and must run before the properties are read.
 */
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Resources;

namespace Assets.Scripts.Scenes.StellarNet.ViewModels
{
    public class StellarNetOverviewViewModel : ObservableObject
    {
        public List<LevelInfo> Levels { get; private set; }
        public int Runs { get; set; }
        public int Deaths { get; set; }
        public string TimeInGame { get; set; }
        public int RunsCompleted { get; set; }
        public int Kills { get; set; }

        [Inject]
        public MetricsController MetricsController { get; set; }

        public void InitializeOverview()
        {
            Levels = new List<LevelInfo>();
            var levelMetrics = MetricsController.Metrics.LevelMetrics;
            // Each entry pairs a level type with its visit count.
            foreach (var level in levelMetrics.Levels)
            {
                int wins;
                // A level that was never completed has no entry here, so TryGetValue leaves wins
                // at 0 and the level shows zero wins instead of throwing.
                levelMetrics.CompletedLevels.TryGetValue(level.Key, out wins);
                var level1 = new LevelInfo
                {
                    Name = ResourceManager.GetString(level.Key.ToString()),
                    Type = level.Key,
                    Visits = level.Value,
                    Wins = wins
                };
                Levels.Add(level1);
            }
            Runs = MetricsController.Metrics.GameMetrics.Runs;
            RunsCompleted = MetricsController.Metrics.GameMetrics.RunsCompleted;
            Deaths = MetricsController.Metrics.PlayerMetrics.Deaths;
            var time = MetricsController.Metrics.GameMetrics.TimeInGame;
            // Uses the same hours-and-minutes format as spacecraft flight time, with days folded
            // into hours; for example, 2 days 1 h 30 min shows 49 and 30.
            TimeInGame = string.Format(StellarNetResources.FlightTimeDisplayFormat, time.Days*24+time.Hours, time.Minutes);
            Kills = MetricsController.Metrics.PlayerMetrics.KillTable.Total;
        }
    }
}

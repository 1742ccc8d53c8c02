/*
 * Keeps lifetime counters: app openings, runs started, runs completed or fully completed, and
 * total time in game. Start stamps the session start; End and RunStart both call UpdateTime, which
 * adds the elapsed time and restamps, so each interval is counted once. Start must come first,
 * otherwise _startTime is still DateTime.MinValue and the first update adds an enormous span.
 */
using System;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Helpers;
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Newtonsoft.Json;
namespace Assets.Scripts.System.Slam.Model
{
    public class GameMetrics : ObservableObject
    {
        private int _runsCompleted;
        public const string RunsCompletedPropertyName = "RunsCompleted";

        private int _runsFullyCompleted;
        public const string RunsFullyCompletedPropertyName = "RunsFullyCompleted";

        private DateTime _startTime;

        public GameMetrics()
        {
        }


        public int Openings { get; set; }
        public int Runs { get; set; }
        public int RunsCompleted
        {
            get
            {
                return _runsCompleted;
            }

            set
            {
                // Notifies only on a real change; RunsFullyCompleted follows the same rule.
                if (_runsCompleted == value)
                {
                    return;
                }

                _runsCompleted = value;
                RaisePropertyChanged(RunsCompletedPropertyName);
            }
        }
        public int RunsFullyCompleted
        {
            get
            {
                return _runsFullyCompleted;
            }

            set
            {
                if (_runsFullyCompleted == value)
                {
                    return;
                }

                _runsFullyCompleted = value;
                RaisePropertyChanged(RunsFullyCompletedPropertyName);
            }
        }
        public TimeSpan TimeInGame { get; set; }
        [JsonIgnore] public Graph<LevelDetails> Levels { get; set; }

        public void Start()
        {
            Openings++;
            _startTime = DateTime.Now;
        }

        public void End()
        {
            UpdateTime();
        }

        public void RunStart(Graph<LevelDetails> graph)
        {
            Runs++;
            Levels = graph;
            UpdateTime();
        }

        private void UpdateTime()
        {
            var now = DateTime.Now;
            // Example: Start at 10:00 and RunStart at 10:05 adds 5 minutes, then End at 10:20 adds
            // 15 more. An empty property name is raised after each update.
            var increment = now - _startTime;
            TimeInGame = TimeInGame + increment;
            _startTime = now;
            RaisePropertyChanged(string.Empty);
        }

        public void RunEnd(RunEndedReason reason, bool clearedAllLevels)
        {
            // The two checks are independent, so a run can count as completed, fully completed,
            // both or neither.
            if (reason == RunEndedReason.Completed)
            {
                RunsCompleted = RunsCompleted + 1;
            }
            if(clearedAllLevels)
            {
                RunsFullyCompleted = RunsFullyCompleted + 1;
            }
        }
    }
}

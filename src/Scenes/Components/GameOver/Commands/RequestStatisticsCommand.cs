/*
 * Builds game-over statistics from the player's kill table by summing all counts into a total and
 * attaching the table. It then dispatches the result through SendStatisticsSignal.
 */
using Assets.Scripts.Scenes.Components.Statistics.Models;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.Scenes.Components.GameOver.Models.Signals;
using strange.extensions.command.impl;

namespace Assets.Scripts.Scenes.Components.GameOver.Commands
{
    public class RequestStatisticsCommand : Command
    {
        [Inject]
        public MetricsController MetricsController { get; set; }

        [Inject]
        public SendStatisticsSignal SendStatisticsSignal { get; set; }

        private GameOverStatistics _statistics = new GameOverStatistics();
        
        public override void Execute()
        {
            foreach (var kvp in MetricsController.Metrics.PlayerMetrics.KillTable)
            {
                // Every entry's count is added to the total: entries of 3 and 2 add 5 to
                // TotalKills.
                _statistics.TotalKills += kvp.Value;
            }

            _statistics.KillCountTable = MetricsController.Metrics.PlayerMetrics.KillTable;

            SendStatisticsSignal.Dispatch(_statistics);
        }
    }

}

/*
 * Builds per-boss statistics from the StellarNet controller's boss list and the metrics store,
 * keyed by each boss's internal name. For every boss it reads appearances and wins, then scans
 * each spacecraft's kill table to count badges. It then sums fights and wins across all bosses.
 * InitializeBossData must be called before BossData or the totals are read.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Resources;

namespace Assets.Scripts.Scenes.StellarNet.ViewModels
{
    public class StellarNetBossViewModel : ObservableObject
    {
        [Inject]
        public StellarNetController StellarNetController { get; set; }

        [Inject]
        public SpacecraftController SpacecraftController { get; set; }

        [Inject]
        public MetricsController MetricsController { get; set; }

        public List<BossInfo> BossData { get; set; }

        public float TotalFights { get; set; }
        public float TotalWins { get; set; }

        public void InitializeBossData()
        {
            var bosses = StellarNetController.GetBosses();
            BossData = new List<BossInfo>();
            var totalSpacecrafts = SpacecraftController.GetPlayableSpacecrafts().Count;
            foreach (var boss in bosses)
            {
                var data = new BossInfo
                {
                    Id = boss.Name,
                    Name = boss.DisplayName,
                    Appearances = MetricsController.Metrics.SpacecraftMetrics.BossesAppearances.Get(boss.Name),
                    Wins = MetricsController.Metrics.PlayerMetrics.BossKillTable.Get(boss.Name)
                };
                // Each entry holds one spacecraft's metrics, so a badge count is a number of
                // spacecraft, not a number of kills.
                foreach (var idSpacecraft in MetricsController.Metrics.PlayerMetrics.SpacecraftRelatedMetrics)
                {
                    var spacecraftMetric = idSpacecraft.Value;
                    var kills = spacecraftMetric.BossesKillTable.Get(data.Id);
                    // The thresholds nest, so a spacecraft with 5 or more kills of this boss adds
                    // to gold, silver and bronze at once. For example, 3 kills add to silver and
                    // bronze, 1 kill adds only to bronze, and 0 kills add nothing.
                    if (kills >= 5)
                        data.GoldBadges++;
                    if (kills >= 3)
                        data.SilverBadges++;
                    if (kills > 0)
                        data.BronzeBadges++;
                }
                // Every boss gets the same playable-spacecraft count, which is read once before
                // the loop and handed to the badge widgets alongside the badge counts.
                data.TotalSpacecrafts = totalSpacecrafts;
                BossData.Add(data);
            }

            // Both sums run over int counts but are stored in float properties.
            TotalFights = BossData.Sum(b => b.Appearances);
            TotalWins = BossData.Sum(b => b.Wins);
        }
    }
}

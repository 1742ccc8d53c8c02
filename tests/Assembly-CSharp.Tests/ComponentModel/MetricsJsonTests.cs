/*
 * Round-trips a MetricDatabase through Newtonsoft.Json and checks that the loaded copy keeps its
 * data and that its observable collections still raise PropertyChanged. Before the trip Lotus is
 * unlocked and a Hive boss level is reported; afterwards Corvette and a Jupiter boss level are
 * added. That gives two unlocks in order, two boss levels, one Jupiter visit and one change from
 * each collection.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Model;
using Newtonsoft.Json;
using Xunit;

namespace Assembly_CSharp.Tests.ComponentModel
{
    public class MetricsJsonTests
    {
        [Fact]
        public void MetricDatabaseObservablesSurviveAJsonRoundTripAndStillNotify()
        {
            var metrics = new MetricDatabase();
            metrics.PlayerMetrics.Unlock("Lotus");
            metrics.LevelMetrics.ReportLevel(new LevelDetails { LevelType = LevelType.Boss, SceneryType = SceneryType.Hive });

            var loaded = JsonConvert.DeserializeObject<MetricDatabase>(JsonConvert.SerializeObject(metrics));
            var changes = 0;
            // The handlers go only on the deserialized collections, so each counted change comes
            // from the loaded object.
            loaded.PlayerMetrics.UnlockedSpacecrafts.PropertyChanged += (s, e) => changes++;
            loaded.LevelMetrics.Levels.PropertyChanged += (s, e) => changes++;
            loaded.PlayerMetrics.Unlock("Corvette");
            loaded.LevelMetrics.ReportLevel(new LevelDetails { LevelType = LevelType.Boss, SceneryType = SceneryType.Jupiter });

            Assert.Equal(new[] { "Lotus", "Corvette" }, loaded.PlayerMetrics.UnlockedSpacecrafts);
            Assert.Equal(2, loaded.LevelMetrics.Levels[LevelType.Boss]);
            Assert.Equal(1, loaded.LevelMetrics.SceneryVisits[SceneryType.Jupiter]);
            Assert.Equal(2, changes);
        }
    }
}

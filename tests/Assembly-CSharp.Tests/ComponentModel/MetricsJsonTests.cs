using Assets.Scripts.IOToolkit.ComponentModel;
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
        public void LevelMetricsSurviveAJsonRoundTripAndStillNotify()
        {
            var metrics = new LevelMetrics();
            metrics.ReportLevel(new LevelDetails { LevelType = LevelType.Boss, SceneryType = SceneryType.Hive });
            metrics.ReportLevel(new LevelDetails { LevelType = LevelType.Boss, SceneryType = SceneryType.Jupiter });
            metrics.Completed(new LevelDetails { LevelType = LevelType.Merchant, SceneryType = SceneryType.Hive });

            var loaded = JsonConvert.DeserializeObject<LevelMetrics>(JsonConvert.SerializeObject(metrics));

            Assert.Equal(2, loaded.Levels[LevelType.Boss]);
            Assert.Equal(1, loaded.SceneryVisits[SceneryType.Jupiter]);
            Assert.Equal(1, loaded.CompletedLevels[LevelType.Merchant]);
            Assert.Equal(1, loaded.SceneryClears[SceneryType.Hive]);
            var changes = 0;
            loaded.Levels.PropertyChanged += (s, e) => changes++;
            loaded.ReportLevel(new LevelDetails { LevelType = LevelType.Boss, SceneryType = SceneryType.Hive });
            Assert.Equal(1, changes);
            Assert.Equal(3, loaded.Levels[LevelType.Boss]);
        }

        [Fact]
        public void ObservableListSurvivesAJsonRoundTripAndStillNotifies()
        {
            var unlocked = new ObservableList<string> { "Pioneer" };
            unlocked.AddRange(new[] { "Scout", "Pioneer" });

            var loaded = JsonConvert.DeserializeObject<ObservableList<string>>(JsonConvert.SerializeObject(unlocked));

            Assert.Equal(new[] { "Pioneer", "Scout", "Pioneer" }, loaded);
            var changes = 0;
            loaded.PropertyChanged += (s, e) => changes++;
            loaded.Remove("Scout");
            loaded.AddRange(new[] { "A", "B" });
            Assert.Equal(2, changes);
        }
    }
}

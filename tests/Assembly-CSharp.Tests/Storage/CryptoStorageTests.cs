using System;
using System.IO;
using Assets.Scripts.IOToolkit.Storage;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Model;
using Newtonsoft.Json;
using Xunit;

namespace Assembly_CSharp.Tests.Storage
{
    public class CryptoStorageTests
    {
        private class LevelMetricsStorage : GenericCryptoDataStorage<LevelMetrics>
        {
            public LevelMetricsStorage(string path) : base(path)
            {
            }
        }

        [Fact]
        public void SavedMetricsLoadBackEqualAndAreNotPlainJsonOnDisk()
        {
            var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "saves", "levels.json");
            var metrics = new LevelMetrics();
            metrics.ReportLevel(new LevelDetails { LevelType = LevelType.Boss, SceneryType = SceneryType.Hive });
            var storage = new LevelMetricsStorage(path);

            storage.Save(metrics);
            var loaded = new LevelMetricsStorage(path).Load();

            Assert.Equal(JsonConvert.SerializeObject(metrics), JsonConvert.SerializeObject(loaded));
            var onDisk = File.ReadAllText(path);
            Assert.DoesNotContain("Boss", onDisk);
            Assert.Throws<JsonReaderException>(() => JsonConvert.DeserializeObject(onDisk));
        }

        [Fact]
        public void MissingOrForeignFileFailsToLoad()
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            var plain = Path.Combine(folder, "plain.json");
            File.WriteAllText(plain, JsonConvert.SerializeObject(new LevelMetrics()));

            Assert.ThrowsAny<Exception>(() => new LevelMetricsStorage(Path.Combine(folder, "none.json")).Load());
            Assert.ThrowsAny<Exception>(() => new LevelMetricsStorage(plain).Load());
        }
    }
}

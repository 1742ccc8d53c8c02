/*
 * Boots the game, changes progress, quits so the lifecycle behaviour saves, then boots again from
 * the same folder to check that the data survives. The save is written twice: a platform-prefixed
 * copy that is not JSON and does not show the unlocked ship's name, and a plain copy that is read
 * when the platform copy is cut short. The second test shows that plain JSON in the platform file,
 * beside a plain file that is not a save, is dropped in favour of a fresh database.
 */
using System.IO;
using System.Linq;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.System.Storage;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Storage
{
    public class SavingProgressTests
    {
        private const string SaveName = "stellarnet.json";
        /// <summary>
        /// The platform copy's name is the plain name with a platform prefix, so both files sit in
        /// the same save folder.
        /// </summary>
        private const string PlatformSaveName = "Itchio" + SaveName;

        [Fact]
        public void ProgressSavedOnQuitLoadsBackEqualAndComesBackAtTheNextStart()
        {
            GameBoot.Start();
            var metrics = GameBoot.Get<MetricsController>();
            var stellarNet = GameBoot.Get<StellarNetController>();
            Assert.Equal(1, metrics.Metrics.GameMetrics.Openings);
            var ship = stellarNet.GetNextSpacecraftToUnlock().Name;

            stellarNet.UnlockSpacecraft(ship);
            // An empty name is passed as well, and the reloaded unlocked list must still hold only
            // the one ship.
            stellarNet.UnlockSpacecraft("");
            Log.Instance.LevelStart(new LevelDetails { LevelType = LevelType.Boss, SceneryType = SceneryType.Hive });
            GameBoot.Get<AudioController>().Sfx = 0.25f;
            // The splash scene's lifecycle behaviour saves when the application quits.
            new GameObject("Lifecycle").AddComponent<GameLifecycleBehavior>();
            // One frame runs so that the new behaviour is active before the quit that triggers the
            // save.
            Engine.RunFrames(1);
            Engine.Quit();

            var folder = GameBoot.SaveFolder;
            Assert.Equal(JsonConvert.SerializeObject(metrics.Metrics),
                JsonConvert.SerializeObject(new GlobalMetricsDatabaseStorage().Load()));
            var onDisk = File.ReadAllText(folder + PlatformSaveName);
            Assert.DoesNotContain(ship, onDisk);
            Assert.Throws<JsonReaderException>(() => JsonConvert.DeserializeObject(onDisk));
            // A damaged platform copy: the plain copy beside it is read instead.
            File.WriteAllText(folder + PlatformSaveName, onDisk.Substring(0, onDisk.Length / 2));

            GameBoot.Start(folder);

            var loaded = GameBoot.Get<MetricsController>().Metrics;
            // Openings counts starts: it is 1 after the first boot and 2 after booting again from
            // the saved folder.
            Assert.Equal(2, loaded.GameMetrics.Openings);
            Assert.Equal(new[] { ship }, loaded.PlayerMetrics.UnlockedSpacecrafts);
            Assert.Equal(1, loaded.LevelMetrics.Levels[LevelType.Boss]);
            Assert.Contains(GameBoot.Get<SpacecraftController>().GetUnlockedSpacecrafts(), s => s.Name == ship);
            Assert.Equal(0.25f, GameBoot.Get<AudioController>().Sfx);
        }

        [Fact]
        public void UnreadableOrForeignSavesStartANewDatabaseThatTheNextSaveReplaces()
        {
            var folder = Directory.CreateTempSubdirectory().FullName + Path.DirectorySeparatorChar;
            var edited = new MetricDatabase();
            edited.GameMetrics.Openings = 41;
            File.WriteAllText(folder + PlatformSaveName, JsonConvert.SerializeObject(edited));
            File.WriteAllText(folder + SaveName, "not a save");

            GameBoot.Start(folder);
            GameBoot.Get<MetricsController>().Save();

            // Openings is 1, not the edited 41, so the foreign platform file was ignored and a new
            // database began, and Load now returns what the following save wrote.
            Assert.Equal(1, GameBoot.Get<MetricsController>().Metrics.GameMetrics.Openings);
            Assert.Equal(1, new GlobalMetricsDatabaseStorage().Load().GameMetrics.Openings);
        }
    }
}

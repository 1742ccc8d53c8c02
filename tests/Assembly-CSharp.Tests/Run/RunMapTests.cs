using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.ViewModels;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Run
{
    public class RunMapTests
    {
        [Fact]
        public void NewRunMapHasTypedNamedNodesAndThePickedNodeStartsItsLevel()
        {
            var map = RunStart.OpenMap();
            var levels = map.LevelController;
            var points = levels.Map.ToList();

            // No ship yet: the selection screen opens over the map.
            Assert.Contains("SpacecraftSelectionMenu", StandInScenes.LoadedScenes);
            // A fresh save: one boss (the final one), one merchant, a ship to unlock.
            Assert.Equal(LevelType.FinalBoss, levels.GraphGenerator.MlEnd.Item.LevelType);
            Assert.Single(points, p => p.Item.IsBossOrFinal);
            Assert.Single(points, p => p.Item.IsMerchant);
            Assert.Single(points, p => p.Item.IsShipUnlock);
            Assert.DoesNotContain(points, p => p.Item.LevelType == LevelType.None || p.Item.LevelProbabilities == null);
            Assert.Equal(points.Count, points.Select(p => p.Item.Name).Distinct().Count());
            Assert.DoesNotContain(points, p => string.IsNullOrEmpty(p.Item.Name) || p.Item.Name.Contains("#x"));
            Assert.Equal(3, levels.MissionController.CurrentMissions.Count);
            Assert.Equal(1, levels.MetricsController.Metrics.GameMetrics.Runs);

            // The map scene started again (as after a level): the same run, the same names.
            var names = points.Select(p => p.Item.Name).ToList();
            RunStart.ShowMap();
            Assert.Equal(points, levels.Map.ToList());
            Assert.Equal(names, points.Select(p => p.Item.Name));
            Assert.Equal(1, levels.MetricsController.Metrics.GameMetrics.Runs);

            RunStart.Confirm(RunStart.Choose("Mole", 1, 2));
            var first = levels.GraphGenerator.MlStart;
            map.StartLevel(first);
            Engine.RunFrames(1);

            Assert.Equal("Levels", StandInScenes.ActiveScene);
            Assert.Same(first, map.PreviousLevel);
            Assert.Equal(new[] { first }, levels.CompletedLevels);
            Assert.Same(first.Item, LevelController.NextLevelConfiguration.LevelDetails);
            Assert.Equal("Mole", LevelController.NextLevelConfiguration.PlayerSpacecraft.Name);
            Assert.NotEmpty(LevelController.NextLevelConfiguration.WaveConfiguration.Waves);
        }

        [Fact]
        public void BossMerchantAndUnlockNodesFollowTheSavedProgressAndQuittingTheMapEndsTheRun()
        {
            var map = RunStart.OpenMap();
            var levels = map.LevelController;
            var stellarNet = GameBoot.Get<StellarNetController>();
            var bosses = stellarNet.GetBosses().Select(b => b.Name).ToList();
            var player = GameBoot.Get<MetricsController>().Metrics.PlayerMetrics;

            // Two boss types beaten (three fights): up to two bosses before the final one, three merchants.
            player.BossKillTable.Increment(bosses[0]);
            player.BossKillTable.Increment(bosses[0]);
            player.BossKillTable.Increment(bosses[1]);
            NextRun(map);
            Assert.Equal(3, levels.NrOfBosses);
            Assert.Equal(3, levels.NrOfMerchants);
            AssertEvents(levels);
            Assert.Single(levels.Map, p => p.Item.IsShipUnlock);

            // Every boss beaten: capped at the bosses that exist, merchants at five.
            foreach (var boss in bosses)
            {
                player.BossKillTable.Increment(boss);
            }
            NextRun(map);
            Assert.Equal(bosses.Count, levels.NrOfBosses);
            Assert.Equal(5, levels.NrOfMerchants);
            AssertEvents(levels);

            // A third ship unlocked and no boss beaten: no ship to win yet.
            player.BossKillTable.Clear();
            stellarNet.UnlockSpacecraft(stellarNet.GetNextSpacecraftToUnlock().Name);
            NextRun(map);
            Assert.DoesNotContain(levels.Map, p => p.Item.IsShipUnlock);
            Assert.Equal(4, GameBoot.Get<MetricsController>().Metrics.GameMetrics.Runs);
        }

        /// <summary>
        /// The final boss ends the main line; the other events stay within the counts asked for.
        /// </summary>
        private static void AssertEvents(LevelController levels)
        {
            Assert.Single(levels.Map, p => p.Item.IsFinalBoss);
            Assert.True(levels.GraphGenerator.MlEnd.Item.IsFinalBoss);
            Assert.InRange(levels.Map.Count(p => p.Item.IsBoss), 1, levels.NrOfBosses - 1);
            Assert.InRange(levels.Map.Count(p => p.Item.IsMerchant), 1, levels.NrOfMerchants);
        }

        /// <summary>
        /// The map popup's main menu (ending the run), then Start from the main menu.
        /// </summary>
        private static void NextRun(LevelManagerViewModel map)
        {
            map.GoToMainMenu();
            Engine.RunFrames(1);
            Assert.Equal("MainMenu", StandInScenes.ActiveScene);
            Assert.Null(map.LevelController.Map);
            GameBoot.Load("Nightmare");
            RunStart.ShowMap();
        }
    }
}

/*
 * Runs a Lotus level and drives its waves by hand through WaveController.SpacecraftDestroyed and
 * EndCurrentWave, watching LevelStateController. The first test destroys every ship of each wave
 * until the state reaches End. It then checks the wave count, the last two states, the level's
 * completion, a save file, and that a later kill is ignored before LevelEnd loads. The second test
 * checks that a wave only advances once its last ship is gone, and that ending a wave from the
 * game adds no kills.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assembly_CSharp.Tests.Run;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.InLevel
{
    public class LevelStateTests : System.IDisposable
    {
        /// <summary>
        /// Leaves the run after each test, whether it passed or not.
        /// </summary>
        public void Dispose()
        {
            RunStart.Leave();
        }

        [Fact]
        public void ClearingEveryWaveOfFormationsCompletesTheLevelOnceAndOpensTheLevelEnd()
        {
            var map = RunStart.ChooseShip("Lotus", 1, 3);
            RunStart.EnterLevel(map, map.LevelController.Map.First(p => p.Item.LevelType == LevelType.Regular));
            var states = RunStart.Get<LevelStateController>();
            var waves = RunStart.Get<WaveController>();
            // Every state change is recorded, starting with the state on entry, so the order of
            // the final states can be checked.
            var seen = new List<LevelState> { states.CurrentState };
            states.PropertyChanged += (s, e) => seen.Add(states.CurrentState);
            Assert.Equal(LevelState.Wave, states.CurrentState);
            Assert.True(waves.WaveConfiguration.Waves.Count > 1);
            Assert.Contains(RunStart.Get<SpacecraftMapper>().Values, ship => ship.Name != "Lotus");

            // Counting starts at 1 because the first wave is already launched before this handler
            // is attached, and each later launch adds one.
            var launched = 1;
            waves.WaveLaunched += wave => launched++;
            // Each pass waits up to 600 frames for the current wave's ships, then destroys them
            // all; 100 passes cap the loop.
            for (var i = 0; i < 100 && states.CurrentState != LevelState.End; i++)
            {
                Assert.True(Engine.RunUntil(() => waves.GetCurrentSpacecrafts().Any(), 600));
                foreach (var ship in waves.GetCurrentSpacecrafts())
                {
                    waves.SpacecraftDestroyed(ship);
                }
            }
            Assert.Equal(waves.WaveConfiguration.Waves.Count, launched);
            // Cleanup comes immediately before End.
            Assert.Equal(new[] { LevelState.Cleanup, LevelState.End }, seen.Skip(seen.Count - 2));
            var details = LevelController.NextLevelConfiguration.LevelDetails;
            Assert.True(details.Completed);
            Assert.Equal(1, GameBoot.Get<MetricsController>().Metrics.LevelMetrics.CompletedLevels[LevelType.Regular]);
            // Completing the level writes this file into the folder GameBoot.Start made for the
            // test.
            Assert.True(File.Exists(GameBoot.SaveFolder + "Itchiostellarnet.json"));

            // A kill reported after the end is ignored: no death, and the run goes on.
            states.PlayerKilled();
            Assert.Equal(LevelState.End, states.CurrentState);
            Assert.Equal(0, GameBoot.Get<MetricsController>().Metrics.PlayerMetrics.Deaths);
            Assert.NotNull(GameBoot.Get<LevelController>().Map);
            // Running 0.6 seconds of game time lets the LevelEnd scene load.
            Engine.RunFor(0.6f);
            Assert.Contains("LevelEnd", StandInScenes.LoadedScenes);
        }

        [Fact]
        public void TheNextWaveComesOnlyOnceTheLastShipOfTheCurrentOneIsGoneAndShipsEndedByTheGameAreNoKills()
        {
            var map = RunStart.ChooseShip("Lotus", 1, 3);
            RunStart.EnterLevel(map, map.LevelController.Map.First(p => p.Item.LevelType == LevelType.Regular));
            var states = RunStart.Get<LevelStateController>();
            var waves = RunStart.Get<WaveController>();
            // Three seconds of game time let the first wave spawn more than one ship.
            Engine.RunFor(3f);
            var first = waves.GetCurrentSpacecrafts().ToList();
            Assert.True(first.Count > 1);
            // All ships but the first are destroyed; a second later the wave is still 1 and only
            // first[0] remains.
            foreach (var ship in first.Skip(1))
            {
                waves.SpacecraftDestroyed(ship);
            }
            Engine.RunFor(1f);
            Assert.Equal(1, waves.CurrentWave);
            Assert.Equal(new[] { first[0] }, waves.GetCurrentSpacecrafts());

            // Destroying the last ship moves to wave 2 at once, without a frame being run.
            waves.SpacecraftDestroyed(first[0]);
            Assert.Equal(2, waves.CurrentWave);
            Assert.Equal(LevelState.Wave, states.CurrentState);
            Assert.True(Engine.RunUntil(() => waves.GetCurrentSpacecrafts().Any(), 600));

            // The kill table's sum is taken before and after, so ships removed by EndCurrentWave
            // must not count as kills.
            var kills = GameBoot.Get<MetricsController>().Metrics.PlayerMetrics.KillTable.Values.Sum();
            waves.EndCurrentWave();
            Assert.Equal(kills, GameBoot.Get<MetricsController>().Metrics.PlayerMetrics.KillTable.Values.Sum());
            Assert.Empty(waves.GetCurrentSpacecrafts());
            // With two waves in all, ending the second one ends the level; with more waves, the
            // state stays Wave.
            Assert.Equal(waves.WaveConfiguration.Waves.Count == 2 ? LevelState.End : LevelState.Wave, states.CurrentState);
        }
    }
}

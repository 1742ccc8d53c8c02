/*
 * Tests the two ways a run ends. Death loads GameOver, which counts one death however many lethal
 * hits arrive, clears the map, lists the kills, and starts a new run with a fresh map on Retry.
 * Completing the run loads RunCompleted, which shows the ship's ending sprite. Its main menu
 * button counts a completed run and clears the map and the player's ship. Panel fields are filled
 * after their scene loads and are read a frame or two later.
 */
using System.Linq;
using Assets.Scripts.Scenes.Components.GameOver.Views;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.ViewModels;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

namespace Assembly_CSharp.Tests.Run
{
    public class GameOverTests
    {
        [Fact]
        public void DeathShowsGameOverWhoseKillLogGetsTheKillsAndRetryStartsANewRun()
        {
            var map = RunStart.ChooseShip("Mole", 1);
            var firstMap = map.LevelController.Map;
            var level = RunStart.EnterLevel(map, map.LevelController.GraphGenerator.MlStart);
            // The first enemy is destroyed before the next First is taken, so two different
            // enemies are killed.
            var killed = new[] { RunStart.Enemies(level).First() }.ToList();
            RunStart.Destroy(level, killed[0]);
            killed.Add(RunStart.Enemies(level).First());
            RunStart.Destroy(level, killed[1]);

            // The lethal hit, then a second one on the wreck: the run ends once.
            var died = level.InjectionBinder.GetInstance<PlayerDiedSignal>();
            // The second dispatch on the wreck still gives one death, checked below.
            died.Dispatch();
            died.Dispatch();
            Assert.True(Engine.RunUntil(() => StandInScenes.LoadedScenes.Contains("GameOver"), 120));
            var metrics = GameBoot.Get<MetricsController>().Metrics;
            Assert.Equal(1, metrics.PlayerMetrics.Deaths);
            // The death clears the run's map.
            Assert.Null(map.LevelController.Map);

            // The GameOver scene's panels.
            var log = RunStart.Panel<KillingLogPanelView>("GameOver");
            // The text fields are set after the panel wakes, and two frames let the log fill them.
            log.TotalKillsText = new GameObject("Total").AddComponent<Text>();
            log.KillListText = new GameObject("List").AddComponent<Text>();
            var main = RunStart.Panel<MainPanelView>("GameOver");
            Engine.RunFrames(2);

            Assert.Equal("Total kills: 2", log.TotalKillsText.text);
            // Kills are grouped by ship name. Two kills of one ship read as "name\t2\n", and two
            // different ships read as one line each with 1.
            foreach (var ship in killed.GroupBy(s => s.Name))
            {
                Assert.Contains(ship.Key + "\t" + ship.Count() + "\n", log.KillListText.text);
            }

            main.OnRetry();
            Engine.RunFrames(2);
            // Retry leaves the Nightmare scene loaded beside the splash screen and nothing else.
            Assert.Equal(new[] { "Nightmare" }, StandInScenes.LoadedScenes.Where(s => s != "SplashScreen"));
            RunStart.ShowMap();
            // The new run has a new map, and the run count reaches 2.
            Assert.NotSame(firstMap, map.LevelController.Map);
            Assert.Equal(2, metrics.GameMetrics.Runs);
        }

        [Fact]
        public void ClearingTheFinalBossShowsTheShipsEndingWhoseMainMenuEndsTheRunAsCompleted()
        {
            var map = RunStart.ChooseShip("Lotus", 1);
            // The ending sprite is registered under the path the panel loads for the Lotus.
            var ending = StandInResources.CreateSprite("lotus", new Vector2(640, 360));
            StandInResources.Register("Sprites/UI/Ending/lotus", ending);

            // The final boss level's end.
            GameBoot.Get<LevelEndViewModel>().RunCompleted();
            Engine.RunFrames(1);
            Assert.Contains("RunCompleted", StandInScenes.LoadedScenes);
            var panel = RunStart.Panel<RunEndedPanelView>("RunCompleted");
            panel.Picture = new GameObject("Picture").AddComponent<Image>();
            Engine.RunFrames(1);
            // The panel's picture shows the registered sprite after one frame.
            Assert.Same(ending, panel.Picture.sprite);

            panel.OnMainMenu();
            Engine.RunFrames(2);
            Assert.Equal("MainMenu", StandInScenes.ActiveScene);
            // One completed run is counted, and the run's map and the player's ship are both
            // cleared.
            Assert.Equal(1, GameBoot.Get<MetricsController>().Metrics.GameMetrics.RunsCompleted);
            Assert.Null(map.LevelController.Map);
            Assert.Null(GameBoot.Get<PlayerController>().Spacecraft);
        }
    }
}

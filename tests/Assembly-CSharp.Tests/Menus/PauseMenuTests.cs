/*
 * Enters a run's first level and follows the pause flow: Escape pauses and freezes time, and the
 * pause menu opens options without the data page. Escape first closes options, then resumes the
 * level, and the MainMenu button ends the run. The pause menu and options views are built by hand
 * once their scenes have loaded. After each press the test reads LevelStateController's state,
 * Time.timeScale and the loaded scenes.
 */
using System.Linq;
using Assembly_CSharp.Tests.Options;
using Assembly_CSharp.Tests.Run;
using Assets.Scripts.Scenes.Levels;
using Assets.Scripts.Scenes.Options.Controls;
using Assets.Scripts.Scenes.PauseMenu.Views;
using Assets.Scripts.Scenes.PauseMenu.Views.Controls;
using Assets.Scripts.System;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Unity.Services;
using Assets.Scripts.Unity.Views;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

namespace Assembly_CSharp.Tests.Menus
{
    public class PauseMenuTests
    {
        /// <summary>
        /// A run's first level: a ship chosen on the selection screen, the map's first node picked, and the
        /// Levels scene with the pause key's watcher.
        /// </summary>
        private static LevelStateController EnterFirstLevel()
        {
            var map = RunStart.ChooseShip("Mole", 1);
            RunStart.EnterLevel(map, map.LevelController.Map.FirstPoint);
            // The level manager view is added to the Levels scene, and two frames let it start
            // before Escape is pressed.
            SceneParts.AddView<LevelManagerView>(scene: "Levels");
            Engine.RunFrames(2);
            return RunStart.Get<LevelStateController>();
        }

        /// <summary>
        /// The pause scene's menu: its buttons wired to the view's actions and its two pages.
        /// </summary>
        private static PauseMenuView AddPauseMenu()
        {
            // Each button calls a view action directly; Pages holds the two list items, Missions
            // and Perks, and Page is set as the reference object.
            return SceneParts.AddView<PauseMenuView>((v, t) =>
            {
                var resume = SceneParts.Button(t, "Resume");
                resume.onClick.AddListener(v.ResumeGame);
                SceneParts.Button(t, "Options").onClick.AddListener(v.OpenOptions);
                SceneParts.Button(t, "MainMenu").onClick.AddListener(v.MainMenu);
                SceneParts.Button(t, "Exit").onClick.AddListener(v.Exit);
                v.ListContainer = SceneParts.Child(t, "Pages");
                v.ReferenceObj = SceneParts.Child(t, "Page");
                v.MissionNStatsMenu = SceneParts.Child(v.ListContainer.transform, "Missions");
                v.MissionNStatsMenu.AddComponent<PauseMenuListItem>();
                v.PerkMenu = SceneParts.Child(v.ListContainer.transform, "Perks");
                v.PerkMenu.AddComponent<PauseMenuListItem>();
            });
        }

        /// <summary>
        /// Single throws if no button, or more than one, has this name.
        /// </summary>
        private static Button PauseButton(PauseMenuView menu, string name)
        {
            return menu.GetComponentsInChildren<Button>().Single(b => b.name == name);
        }

        [Fact]
        public void PauseKeyStopsTheLevelAndThePauseMenuResumesOpensOptionsOrQuitsTheRun()
        {
            var level = EnterFirstLevel();
            Assert.Equal(LevelState.Wave, level.CurrentState);

            // One press pauses: the state is Pause, the time scale is 0 and PauseMenu is loaded,
            // so the menu view can be added to it.
            SceneParts.Press(KeyCode.Escape);
            Assert.Equal(LevelState.Pause, level.CurrentState);
            Assert.Equal(0f, Time.timeScale);
            Assert.Contains("PauseMenu", StandInScenes.LoadedScenes);
            var menu = AddPauseMenu();
            Engine.RunFrames(2);

            // Options from the pause menu come without the game data page.
            MainMenuTests.Press(PauseButton(menu, "Options"));
            Assert.Contains("Options", StandInScenes.LoadedScenes);
            // The list is built with a debug view and a data page, yet shows one item, so the data
            // page is left out when options open from pause.
            var options = OptionsTests.AddOptionsList(
                t => SceneParts.Child(t, "Debug").AddComponent<OptionsDebugView>(), t => OptionsTests.DataPage(t));
            Engine.RunFrames(2);
            Assert.Equal(1, options.GetComponent<OptionsListView>().Items.Count);
            // Escape closes only the options; the level stays paused.
            SceneParts.Press(KeyCode.Escape);
            Assert.DoesNotContain("Options", StandInScenes.LoadedScenes);
            Assert.Equal(LevelState.Pause, level.CurrentState);

            // Cancel resumes, and the same press does not pause again.
            SceneParts.Press(KeyCode.Escape);
            // Resuming restores the time scale to 1 and unloads PauseMenu.
            Assert.Equal(LevelState.Resume, level.CurrentState);
            Assert.Equal(1f, Time.timeScale);
            Assert.DoesNotContain("PauseMenu", StandInScenes.LoadedScenes);

            // From a fresh pause, MainMenu loads the menu scene with time running again, clears
            // the map and counts one run.
            SceneParts.Press(KeyCode.Escape);
            menu = AddPauseMenu();
            Engine.RunFrames(2);
            MainMenuTests.Press(PauseButton(menu, "MainMenu"));
            Engine.RunFrames(2);
            Assert.Equal("MainMenu", StandInScenes.ActiveScene);
            Assert.Equal(1f, Time.timeScale);
            Assert.Null(GameBoot.Get<LevelController>().Map);
            Assert.Equal(1, GameBoot.Get<MetricsController>().Metrics.GameMetrics.Runs);
            Assert.Empty(GameBoot.Errors);
        }
    }
}

/*
 * Boots the game, opens the main menu scene with a MainMenuView laid out by hand, and presses
 * buttons by selecting them in the EventSystem and pressing Return. The pause menu tests reuse
 * Press. The first test checks button texts and the first-run language prompt that takes focus. It
 * also checks the hidden Continue button, the scenes the other buttons open, and that Start leaves
 * the menu for Nightmare. The second test checks that the prompt opens once per run and not at all
 * after the game has saved and started again.
 */
using Assets.Scripts.Scenes.MainMenu.Views;
using Assets.Scripts.System;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Resources;
using Assets.Scripts.Unity.Services;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

namespace Assembly_CSharp.Tests.Menus
{
    public class MainMenuTests
    {
        /// <summary>
        /// The main menu scene's view as the scene lays it out.
        /// </summary>
        internal static MainMenuView OpenMainMenu()
        {
            // The scene is loaded before the view is added, then two frames let the view start.
            GameBoot.Load("MainMenu");
            var view = SceneParts.AddView<MainMenuView>(Layout);
            Engine.RunFrames(2);
            return view;
        }

        /// <summary>
        /// Gives the view each button and the pointer it uses, all as children of the view's
        /// transform.
        /// </summary>
        private static void Layout(MainMenuView v, Transform t)
        {
            v.StartButton = SceneParts.Button(t, "Start");
            v.ContinueButton = SceneParts.Button(t, "Continue");
            v.TutorialButton = SceneParts.Button(t, "Tutorial");
            v.OptionsButton = SceneParts.Button(t, "Options");
            v.AboutButton = SceneParts.Button(t, "About");
            v.StellarNetButton = SceneParts.Button(t, "StellarNet");
            v.QuitButton = SceneParts.Button(t, "Quit");
            v.Pointer = SceneParts.Child(t, "Pointer");
        }

        /// <summary>
        /// Presses a button as a player would: select it, then press Return.
        /// </summary>
        internal static void Press(Button button)
        {
            EventSystem.current.SetSelectedGameObject(button.gameObject);
            SceneParts.Press(KeyCode.Return);
        }

        [Fact]
        public void MainMenuButtonsOpenTheirScenes()
        {
            GameBoot.Start();
            SceneParts.AddInput();
            var menu = OpenMainMenu();

            Assert.Equal(MenuStringResources.GameStart, menu.StartButton.GetComponentInChildren<Text>().text);
            Assert.Equal(MenuStringResources.GameOptions, menu.OptionsButton.GetComponentInChildren<Text>().text);
            // The text comes from resources, not from the key's own name.
            Assert.NotEqual("GameStart", MenuStringResources.GameStart);
            // First run: no language saved, so the language prompt opens over the menu, which loses focus: a
            // press meant for the menu does nothing.
            Assert.Contains("LangSelPop", StandInScenes.LoadedScenes);
            // With the prompt open nothing is selected, so Return opens no scene.
            Assert.Null(EventSystem.current.currentSelectedGameObject);
            SceneParts.Press(KeyCode.Return);
            Assert.Equal(new[] { "MainMenu", "LangSelPop" }, StandInScenes.LoadedScenes);
            // Unloading the prompt and running two frames returns focus to the menu.
            UnitySceneNavigationService.UnloadScene(GameScenes.LangSelPop);
            Engine.RunFrames(2);
            // Nothing to continue: the button is hidden and focus starts on Start.
            Assert.False(menu.ContinueButton.gameObject.activeSelf);
            Assert.Same(menu.StartButton.gameObject, EventSystem.current.currentSelectedGameObject);

            // Options, StellarNet and About open over the menu: MainMenu stays active and no scene
            // outside these four is loaded.
            Press(menu.OptionsButton);
            Press(menu.StellarNetButton);
            Press(menu.AboutButton);
            Assert.Equal("MainMenu", StandInScenes.ActiveScene);
            Assert.Subset(new System.Collections.Generic.HashSet<string> { "MainMenu", "Options", "StellarNet", "About" },
                new System.Collections.Generic.HashSet<string>(StandInScenes.LoadedScenes));

            // Start replaces the menu with Nightmare.
            Press(menu.StartButton);
            Assert.Equal("Nightmare", StandInScenes.ActiveScene);
            Assert.DoesNotContain("MainMenu", StandInScenes.LoadedScenes);
            Assert.Empty(GameBoot.Errors);
        }

        [Fact]
        public void LanguagePromptOpensOnlyOnTheFirstMenuOfARunWithoutASavedLanguage()
        {
            GameBoot.Start();
            SceneParts.AddInput();
            OpenMainMenu();
            Assert.Contains("LangSelPop", StandInScenes.LoadedScenes);
            UnitySceneNavigationService.UnloadScene(GameScenes.LangSelPop);

            // Back on the menu later in the same run, still without a choice: no second prompt.
            GameBoot.Load("MainMenu");
            SceneParts.AddView<MainMenuView>(Layout);
            Engine.RunFrames(2);
            Assert.DoesNotContain("LangSelPop", StandInScenes.LoadedScenes);

            // A later start finds the language saved when the first closed.
            GameBoot.Get<MetricsController>().Save();
            GameBoot.Start(GameBoot.SaveFolder);
            SceneParts.AddInput();
            OpenMainMenu();
            Assert.DoesNotContain("LangSelPop", StandInScenes.LoadedScenes);
            Assert.Empty(GameBoot.Errors);
        }
    }
}

/*
 * Drives the main menu's About and Tutorial buttons through their scenes and back. The test boots
 * the game, adds the input rig and opens the main menu, then unloads the language prompt so the
 * menu buttons are pressed on their own. The credits scene gets its back handler, found by name
 * through reflection, and Escape closes it. The tutorial scene gets a control view built with an
 * intro, two panels and a confirmation page, which the arrow keys page through and Return leaves.
 * GameBoot must record no errors over the whole run.
 */
using System;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components;
using Assets.Scripts.Scenes.Tutorial.Views;
using Assets.Scripts.System;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Unity.Services;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Menus
{
    public class TutorialAndAboutTests
    {
        [Fact]
        public void CreditsCloseOnBackAndTheTutorialPagesThroughToTheMainMenu()
        {
            GameBoot.Start();
            SceneParts.AddInput();
            var menu = MainMenuTests.OpenMainMenu();
            UnitySceneNavigationService.UnloadScene(GameScenes.LangSelPop);
            // Two frames let the unload settle before the first button press.
            Engine.RunFrames(2);

            MainMenuTests.Press(menu.AboutButton);
            Assert.Contains("About", StandInScenes.LoadedScenes);
            // The credits scene's back handler (internal to the game) closes it.
            var onBack = typeof(MainMenuViewModel).Assembly.GetType("Assets.Scripts.Scenes.Components.Ui.OnBackUnloadScene");
            // The handler is created inactive and its public Scene field is set to the About scene
            // before it wakes, so Escape unloads that scene and no other.
            SceneParts.AddView(onBack, v => onBack.GetField("Scene").SetValue(v, GameScenes.About));
            // The handler gets its frames to start before Escape is sent.
            Engine.RunFrames(2);
            SceneParts.Press(KeyCode.Escape);
            Assert.DoesNotContain("About", StandInScenes.LoadedScenes);
            Assert.Equal("MainMenu", StandInScenes.ActiveScene);

            MainMenuTests.Press(menu.TutorialButton);
            Assert.Equal("Tutorial", StandInScenes.ActiveScene);
            // Intro, Move, Fire and Confirmation are the pages, at indices 0 to 3. The template
            // sits beside them under "Pages", and each arrow object carries an Animator whose
            // IsEnable flag the view sets.
            var tutorial = SceneParts.AddView<TutorialControlView>((v, t) =>
            {
                var pages = SceneParts.Child(t, "Pages");
                v.GameSetupDataTemplate = SceneParts.Child(pages.transform, "Template");
                v.Intro = SceneParts.Child(pages.transform, "Intro");
                v.Intro.AddComponent<MenuDataTemplate>();
                v.TutorialPanels = new[] { SceneParts.Child(pages.transform, "Move"), SceneParts.Child(pages.transform, "Fire") };
                Array.ForEach(v.TutorialPanels, p => p.AddComponent<MenuDataTemplate>());
                v.Confirmation = SceneParts.Child(pages.transform, "Confirmation");
                v.Confirmation.AddComponent<ConfirmationDataTemplate>();
                v.LeftArrow = SceneParts.Child(t, "Left");
                v.LeftArrow.AddComponent<Animator>();
                v.RightArrow = SceneParts.Child(t, "Right");
                v.RightArrow.AddComponent<Animator>();
                t.gameObject.AddComponent<RectTransform>();
            });
            Engine.RunFrames(2);
            // The list view is read from "Pages", the template's parent, after the view has had
            // two frames to wake.
            var pagesList = tutorial.GameSetupDataTemplate.transform.parent.GetComponent<MenuListView>();

            // Left on the first page goes nowhere.
            SceneParts.Press(KeyCode.LeftArrow);
            Assert.Equal(0, pagesList.SelectedIndex);
            // Three Right presses step 0 to 1 to 2 to 3, the confirmation page, which is the last.
            for (var page = 1; page <= 3; page++)
            {
                SceneParts.Press(KeyCode.RightArrow);
                Assert.Equal(page, pagesList.SelectedIndex);
            }
            // On the last page the right arrow is shown as disabled and the left arrow as enabled.
            Assert.False(tutorial.RightArrow.GetComponent<Animator>().GetBool("IsEnable"));
            Assert.True(tutorial.LeftArrow.GetComponent<Animator>().GetBool("IsEnable"));

            // Return on the confirmation page leaves the tutorial for the main menu.
            SceneParts.Press(KeyCode.Return);
            Assert.Equal("MainMenu", StandInScenes.ActiveScene);
            Assert.Empty(GameBoot.Errors);
        }
    }
}

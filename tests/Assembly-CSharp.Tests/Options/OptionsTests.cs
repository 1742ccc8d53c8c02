/*
 * Tests the options scenes and the settings behind them: the language prompt, the audio page's
 * volume bars, the game data page's resets, the audio controller's defaults and key remapping. The
 * helpers build each page's object tree and hang it under an OptionsListController made by
 * AddOptionsList, whose children are the pages in argument order. The tests drive the pages with
 * key and button presses. They check the controllers, the metrics' options data, and what a second
 * GameBoot.Start on GameBoot.SaveFolder reads back.
 */
using System.Linq;
using Assembly_CSharp.Tests.Menus;
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.IOToolkit.Resources.Data;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Options;
using Assets.Scripts.Scenes.Options.Controls;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Services;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

namespace Assembly_CSharp.Tests.Options
{
    public class OptionsTests
    {
        /// <summary>
        /// An options scene's root: the page list with the given pages as its children, as the scene lays them out.
        /// </summary>
        internal static OptionsListController AddOptionsList(params System.Action<Transform>[] pages)
        {
            return SceneParts.AddView<OptionsListController>((v, t) =>
            {
                // The page template sits outside the list: every child of the list is a page.
                v.ReferenceObj = SceneParts.Child(t, "Reference");
                // The reference is created under the list, which gives it a RectTransform, and is
                // then detached so it is not one of the list's children.
                v.ReferenceObj.transform.SetParent(null);
                foreach (var page in pages)
                {
                    // Each builder adds its page as the list's next child. With AudioPage then
                    // DataPage, the audio page is page 0 and the data page is page 1.
                    page(t);
                }
            });
        }

        /// <summary>
        /// The language prompt scene's one page.
        /// </summary>
        private static void LanguagePrompt(Transform list)
        {
            var page = SceneParts.Child(list, "Language");
            var view = page.AddComponent<OptionsLanguageView>();
            // Marks the page as the prompt's own; after Return the LangSelPop scene is no longer
            // loaded.
            view.IsLangSelPop = true;
            view.ListParent = SceneParts.Child(page.transform, "Languages");
            // The row template holds the two parts its LanguageItemTemplate refers to: a Name text
            // and a Background object.
            view.ReferenceObj = SceneParts.Child(page.transform, "Row");
            var row = view.ReferenceObj.AddComponent<LanguageItemTemplate>();
            row.Text = SceneParts.Child(view.ReferenceObj.transform, "Name").AddComponent<Text>();
            row.Background = SceneParts.Child(view.ReferenceObj.transform, "Background");
        }

        private static PropertyValueBarView VolumeBar(Transform page, string name)
        {
            // Clicking the bar's button goes to an AudioButtonHandler's Submit. The bar sits under
            // the button, so GetComponentInParent<Button> on the bar finds it.
            var button = SceneParts.Button(page, name);
            var handler = button.gameObject.AddComponent<AudioButtonHandler>();
            button.onClick.AddListener(handler.Submit);
            var bar = SceneParts.Child(button.transform, name + " bar").AddComponent<PropertyValueBarView>();
            bar.PropValue = SceneParts.Child(bar.transform, "Value");
            bar.PropValue.AddComponent<Text>();
            // The value label carries both a Text and a NumberAnimator; the bar's fill is a
            // separate child.
            bar.PropValue.AddComponent<NumberAnimator>();
            bar.BarValue = SceneParts.Child(bar.transform, "Fill");
            return bar;
        }

        private static OptionsAudioView AudioPage(Transform list)
        {
            var page = SceneParts.Child(list, "Audio");
            var view = page.AddComponent<OptionsAudioView>();
            // The four bars are in page order, Background first; Return on a freshly opened page
            // edits the background volume.
            view.Background = VolumeBar(page.transform, "Background");
            view.Sfx = VolumeBar(page.transform, "Sfx");
            view.Laser = VolumeBar(page.transform, "Lasers");
            view.ExpNMisc = VolumeBar(page.transform, "Explosions");
            view.SetDefaultButton = SceneParts.Button(page.transform, "Default");
            return view;
        }

        internal static OptionsGameDataView DataPage(Transform list)
        {
            var page = SceneParts.Child(list, "Data");
            var view = page.AddComponent<OptionsGameDataView>();
            view.PartialReset = SceneParts.Button(page.transform, "Partial");
            view.FullReset = SceneParts.Button(page.transform, "Full");
            view.Popup = SceneParts.Child(page.transform, "Confirm");
            view.Ok = SceneParts.Button(view.Popup.transform, "Ok");
            view.Cancel = SceneParts.Button(view.Popup.transform, "Cancel");
            // The confirmation popup starts hidden. Pressing a reset button shows it, and Escape
            // hides it again.
            view.Popup.SetActive(false);
            return view;
        }

        /// <summary>
        /// A horizontal key pressed once the audio bars take a new step (one each 0.2 s).
        /// </summary>
        private static void Step(KeyCode key)
        {
            // Waits 0.25 s, just past one 0.2 s step, so each press lands on a new step. Two Left
            // steps from 1 give 0.9, so one step is 0.05.
            Engine.RunFor(0.25f);
            SceneParts.Press(key);
        }

        [Fact]
        public void OptionsSetLanguageVolumesAndResetDataThatSurviveARestart()
        {
            GameBoot.Start();
            SceneParts.AddInput();
            try
            {
                var menu = MainMenuTests.OpenMainMenu();
                // First run: the language prompt, a list starting on the current language.
                AddOptionsList(LanguagePrompt);
                // Three frames let the list and its page wake before keys arrive.
                Engine.RunFrames(3);
                // Two rows down from the current language, then Return; the assertions expect
                // Spanish.
                SceneParts.Press(KeyCode.DownArrow);
                SceneParts.Press(KeyCode.DownArrow);
                SceneParts.Press(KeyCode.Return);
                Assert.DoesNotContain("LangSelPop", StandInScenes.LoadedScenes);
                Assert.Equal(Languages.Spanish, ResourceManager.Instance.CurrentLanguage);

                // Deaths and runs get distinct values so the resets can be told apart: a partial
                // reset zeroes deaths and keeps the 4 runs.
                var metrics = GameBoot.Get<MetricsController>();
                metrics.Metrics.PlayerMetrics.Deaths = 3;
                metrics.Metrics.GameMetrics.Runs = 4;
                MainMenuTests.Press(menu.OptionsButton);
                OptionsAudioView volumes = null;
                OptionsGameDataView data = null;
                AddOptionsList(t => volumes = AudioPage(t), t => data = DataPage(t));
                Engine.RunFrames(3);
                var audio = GameBoot.Get<AudioController>();
                // Edit the background volume: already at the top, Right goes nowhere; Left twice lowers it.
                SceneParts.Press(KeyCode.Return);
                Step(KeyCode.RightArrow);
                Assert.Equal(1f, audio.Background);
                Step(KeyCode.LeftArrow);
                Step(KeyCode.LeftArrow);
                SceneParts.Press(KeyCode.Return);
                Assert.Equal(0.9f, audio.Background, 3);
                // The edited volume is in both the controller and the metrics' options data.
                Assert.Equal(0.9f, metrics.Metrics.OptionsData.AudioData.Background, 3);
                Assert.Equal(1f, audio.Sfx);
                // Pressing the Sfx bar's button edits Sfx; one Left step gives 0.95 and leaves the
                // background at 0.9.
                MainMenuTests.Press(volumes.Sfx.GetComponentInParent<Button>());
                Step(KeyCode.LeftArrow);
                SceneParts.Press(KeyCode.Return);
                Assert.Equal(0.95f, audio.Sfx, 3);
                Assert.Equal(0.9f, audio.Background, 3);

                // Next page: game data. A full reset asked for and cancelled changes nothing.
                SceneParts.Press(KeyCode.RightArrow);
                Assert.True(data.IsSelected);
                MainMenuTests.Press(data.FullReset);
                Assert.True(data.Popup.activeSelf);
                // While the popup is open, Escape only closes the popup, and the Options scene
                // stays loaded.
                SceneParts.Press(KeyCode.Escape);
                Assert.False(data.Popup.activeSelf);
                Assert.Contains("Options", StandInScenes.LoadedScenes);
                Assert.Equal(3, metrics.Metrics.PlayerMetrics.Deaths);
                // A partial reset confirmed clears the player's record and keeps the options and the game counts.
                MainMenuTests.Press(data.PartialReset);
                // Ok confirms the partial reset asked for on the line before.
                MainMenuTests.Press(data.Ok);
                Assert.Equal(0, metrics.Metrics.PlayerMetrics.Deaths);
                Assert.Equal(4, metrics.Metrics.GameMetrics.Runs);
                // With no popup open, Escape closes the Options scene.
                SceneParts.Press(KeyCode.Escape);
                Assert.DoesNotContain("Options", StandInScenes.LoadedScenes);
                Assert.Empty(GameBoot.Errors);

                // The reset saved the options: a restart applies them.
                GameBoot.Start(GameBoot.SaveFolder);
                Assert.Equal(Languages.Spanish, ResourceManager.Instance.CurrentLanguage);
                Assert.Equal(0.9f, GameBoot.Get<AudioController>().Background, 3);
                Assert.Equal(0.95f, GameBoot.Get<AudioController>().Sfx, 3);
                Assert.Equal(0, GameBoot.Get<MetricsController>().Metrics.PlayerMetrics.Deaths);
            }
            finally
            {
                // ResourceManager.Instance holds the language across boots, so it is set back to
                // English even when an assertion fails.
                ResourceManager.Instance.SetCurrentLanguage(Languages.English);
            }
        }

        [Fact]
        public void SetDefaultRestoresTheSceneVolumesAfterADataResetReloadedTheSavedOnes()
        {
            // Without the input rig, the audio controller and options controller are driven
            // directly.
            GameBoot.Start();
            var audio = GameBoot.Get<AudioController>();
            audio.Background = 0.4f;
            audio.Lasers = 0.2f;

            GameBoot.Get<OptionsController>().FullReset();
            // The full reset leaves the controller's live background volume at 0.4.
            Assert.Equal(0.4f, audio.Background);
            // SetDefault puts every volume back to 1 and writes 1 into the metrics' options data
            // as well.
            audio.SetDefault();

            Assert.Equal(1f, audio.Background);
            Assert.Equal(1f, audio.Lasers);
            Assert.Equal(1f, GameBoot.Get<MetricsController>().Metrics.OptionsData.AudioData.Background);
        }

        [Fact]
        public void ARemappedKeyDrivesItsActionAcrossARestartUntilSetBackToDefault()
        {
            GameBoot.Start();
            SceneParts.AddInput();
            // Two frames let the input rig set InputController.ActiveInterfaceDescriptor, the
            // keyboard the bindings apply to.
            Engine.RunFrames(2);
            var remap = GameBoot.Get<InputRemapController>();
            var keyboard = InputController.ActiveInterfaceDescriptor;

            // As the remapping page binds the key pressed for the selected action.
            Assert.Equal("Q", remap.Bind("Dash", KeyCode.Q, keyboard));
            Assert.True(Pressed(KeyCode.Q, m => m.Dash));
            Assert.True(Pressed(KeyCode.C, m => m.Dash));
            // X fires, in the same group as dashing: the two actions swap, firing taking dashing's first key.
            remap.Bind("Dash", KeyCode.X, keyboard);
            Assert.True(Pressed(KeyCode.X, m => m.Dash));
            Assert.False(Pressed(KeyCode.X, m => m.FireSimple));
            Assert.True(Pressed(KeyCode.Q, m => m.FireSimple));
            Assert.False(Pressed(KeyCode.Q, m => m.Dash));
            // The binding is saved so the restart below reads it back.
            GameBoot.Get<MetricsController>().Save();

            GameBoot.Start(GameBoot.SaveFolder);
            SceneParts.AddInput();
            Engine.RunFrames(2);
            // The descriptor is read again because the restart built a new input rig.
            keyboard = InputController.ActiveInterfaceDescriptor;
            Assert.True(Pressed(KeyCode.X, m => m.Dash));
            Assert.True(Pressed(KeyCode.Q, m => m.FireSimple));

            // "Set default" on the page.
            keyboard.SetDefault();
            GameBoot.Get<InputRemapController>().ResetToDefault(keyboard);
            GameBoot.Get<MetricsController>().Save();
            GameBoot.Start(GameBoot.SaveFolder);
            SceneParts.AddInput();
            Engine.RunFrames(2);
            Assert.False(Pressed(KeyCode.X, m => m.Dash));
            Assert.True(Pressed(KeyCode.X, m => m.FireSimple));
        }

        /// <summary>
        /// Whether the action reads as pressed on the frame the key goes down; the action is read every frame, as the
        /// game's per-frame readers do.
        /// </summary>
        private static bool Pressed(KeyCode key, System.Func<IInputManager, bool> action)
        {
            // Holds the key for one frame and reads the action while it is down, then releases it
            // for one frame and reads the action again. The second result is dropped; it keeps the
            // action read on every frame, so the next call's press starts from a released key.
            var input = GameBoot.Get<IInputManager>();
            StandInInput.Hold(key);
            Engine.RunFrames(1);
            var pressed = action(input);
            StandInInput.Release(key);
            Engine.RunFrames(1);
            action(input);
            return pressed;
        }
    }
}

/*
 * Switches music with the level state. Start plays in-game music for the configured level details,
 * End switches to menu music after 0.7 seconds through Coroutiner, and Quit switches at once.
 */
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.LevelComponents
{
    public class BackgroundAudioComponent : ILevelComponent
    {
        [Inject]
        public IAudioService AudioService { get; set; }

        public void LevelStateChange(LevelState state, ILevelStateData data)
        {
            if (state == LevelState.Start)
            {
                // Start data must be StartLevelData; with any other type the as-cast yields null
                // and reading Configuration throws.
                var s = data as StartLevelData;
                AudioService.PlayInGameMusic(s.Configuration.LevelDetails);
            }
            else if (state == LevelState.End)
            {
                Coroutiner.CallAfter(() => AudioService.PlayMenuMusic(), 0.7f);
            }
            else if (state == LevelState.Quit)
            {
                AudioService.PlayMenuMusic();
            }
        }
    }
}

/*
 * A level component that clears unique audio through the audio service when the level enters the
 * Start state and ignores every other state.
 */
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Services;

namespace Assets.Scripts.Scenes.Levels.LevelComponents
{
    public class AudioCleanupLevelComponent : ILevelComponent
    {
        [Inject]
        public IAudioService AudioService { get; set; }

        public void LevelStateChange(LevelState state, ILevelStateData data)
        {
            if(state == LevelState.Start)
            {
                AudioService.CleanupUnique();
            }
        }
    }
}

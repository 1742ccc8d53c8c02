/*
 * On the Start state, dispatches PlayerCreatedSignal with the player spacecraft taken from the
 * start data's level configuration, so that signal's listeners receive it; other states do
 * nothing.
 */
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.System.Models.Levels;

namespace Assets.Scripts.Scenes.Levels.LevelComponents
{
    public class HudLevelComponent : ILevelComponent
    {
        [Inject]
        public PlayerCreatedSignal PlayerCreatedSignal { get; set; }

        public void LevelStateChange(LevelState state, ILevelStateData data)
        {
            if (state == LevelState.Start)
            {
                StartLevelData startLevelData = data as StartLevelData;
                PlayerCreatedSignal.Dispatch(startLevelData.Configuration.PlayerSpacecraft);
            }
        }
    }
}

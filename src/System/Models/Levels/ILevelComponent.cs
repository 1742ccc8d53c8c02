/*
 * Receives level state changes together with accompanying state data.
 */
namespace Assets.Scripts.System.Models.Levels
{
    public interface ILevelComponent
    {
        void LevelStateChange(LevelState state, ILevelStateData data);
    }
}

/*
 * Level lifecycle states with fixed explicit values from None (0) to Quit (9), so the numbers stay
 * the same even if members are reordered.
 */
namespace Assets.Scripts.System.Models.Levels
{
    public enum LevelState
    {
        None = 0,
        Start = 1,
        End = 2,
        Wave = 3,
        Boss = 4,
        Pause = 5,
        Resume = 6,
        PlayerDead = 7,
        Cleanup = 8,
        Quit = 9
    }
}

/*
 * Difficulty levels numbered from 1, so Regular is 2 and Hard is 3; no member has the value zero.
 */
namespace Assets.Scripts.System.Level.Model
{
    public enum LevelDifficulty
    {
        Easy = 1, Regular, Hard
    }
}

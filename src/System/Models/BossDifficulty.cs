/*
 * Five boss difficulty tiers, from VeryEasy at value zero to VeryHard at value four.
 */
namespace Assets.Scripts.System.Models
{
    public enum BossDifficulty
    {
        VeryEasy, Easy, Medium, Hard, VeryHard
    }
}

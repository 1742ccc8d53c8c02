/*
 * Body parts of the SpaceWinner boss, with None at zero.
 */
namespace Assets.Scripts.System.Models.Bosses
{
    public enum SpaceWinnerPartType
    {
        None, Tail, Head, Body
    }
}

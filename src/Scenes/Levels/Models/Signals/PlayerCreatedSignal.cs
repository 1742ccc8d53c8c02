/*
 * Carries the player's Spacecraft. DoDispatch is empty, so this class adds no work when it is
 * dispatched.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.Scenes.Levels.Models.Signals
{
    public class PlayerCreatedSignal : IoSignal<Spacecraft>
    {
        protected override void DoDispatch(Spacecraft damageInfo)
        {
        }
    }
}

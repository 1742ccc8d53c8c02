/*
 * Configures the inherited follow-bomber-with-debris formation for level five with single shots
 * every 0.9. The integers 2, 3 and 1 go to the base constructor positionally.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class FollowBallBomberWithDebrisFormationEasy : FollowBallBomberWithDebrisFormationBase
    {
        public FollowBallBomberWithDebrisFormationEasy()
            : base(Constants.LevelFiveIndex, 2, 3, 1, new EnemyFiringConfiguration
        {
            FireSingle = true,
            FirePeriod = 0.9f
        }) { }
    }
}

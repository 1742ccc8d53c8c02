/*
 * Sets up a strafing bomber formation with a count of 1, passing -1 to the base. Its firing setup
 * has FireSingle false and FirePeriod 1.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L4;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6
{
    public class FollowBallBomberStrafing1BomberFormation : FollowBallBomberStrafingBomberFormationBase
    {
        public FollowBallBomberStrafing1BomberFormation() : base(-1, new FormationConfiguration
        {
            Count = 1,
            EnemyFiringConfiguration = new EnemyFiringConfiguration
            {
                FireSingle = false,
                FirePeriod = 1f,
            },
        })
        {
        }
    }
}

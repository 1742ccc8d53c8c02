/*
 * Configures a follow-ball bomber formation with kamikazes, passing 2, 1, 1 and 2f to the base
 * along with a firing setup that fires single shots with Interval(1).
 */
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class FollowBallBomberWithKamikazesEasy : FollowBallBomberWithKamikazesFormationBase
    {
        public FollowBallBomberWithKamikazesEasy()
            : base(2, 1, 1, 2f, new EnemyFiringConfiguration
                {
                    FirePeriod = new Interval(1), 
                    FireSingle = true
                })
        {
            
        }
    }
}

/*
 * Hard lightning-ball bomber with lasers on top and bottom. It passes 7, 3 and a firing config
 * with FirePeriod 1 and FireSingle set to the base.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L7
{
    internal class LasersOnTopAndBottomWhileLightningBallBomberHard : LightningBallBomberWithLaserOnTopAndBottomFormationBase
    {
        public LasersOnTopAndBottomWhileLightningBallBomberHard() : base(7, 3, new EnemyFiringConfiguration
        {
            FirePeriod = 1,
            FireSingle = true,
        })
        {
        }
    }
}

/*
 * Easy bomber-with-lasers variant: it passes 6, 2 and a firing setup of FirePeriod 1 with
 * FireSingle true to the base, which does all the work.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6
{
    class LasersOnTopAndBottomWhileLightningBallBomberEasy : LightningBallBomberWithLaserOnTopAndBottomFormationBase
    {
        public LasersOnTopAndBottomWhileLightningBallBomberEasy() : base(6,2, new EnemyFiringConfiguration()
        {
            FirePeriod = 1f,
            FireSingle = true,
        })
        {
        }
    }
}

/*
 * Configures the inherited bomber-with-lasers formation for level four with two bombers, each
 * firing singly with a fire period of 1. The class adds no behaviour of its own.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
    public class LasersOnTopWhileLightningBallBomberMedium
        : LightningBallBomberWithLaserOnTopFormationBase
    {
        public LasersOnTopWhileLightningBallBomberMedium()
            : base(Constants.LevelFourIndex, nrOfBombers: 2, bomberFireConfig: new EnemyFiringConfiguration
            {
                FirePeriod = 1,
                FireSingle = true
            })
        { }
    }
}

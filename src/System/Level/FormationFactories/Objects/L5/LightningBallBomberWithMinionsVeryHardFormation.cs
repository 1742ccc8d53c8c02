/*
 * Configures the inherited lightning bomber-with-minions formation for level five. It uses Count
 * 3, bombers firing singly with period 0.8, and minions at spawning rate 0.7 with level-four
 * firing.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class LightningBallBomberWithMinionsVeryHardFormation
        : LightningBallBomberWithMinionsFormationBase
    {
        public LightningBallBomberWithMinionsVeryHardFormation()
            : base(Constants.LevelFiveIndex, new BomberWithMinionsConfig
            {
                NumberOfMinionsPerArea = 10,
                SpawningRate = 0.7f,
                SpawningAreas = new []
                {
                    SpawningAreas.WideRightSide
                },
                EnemyFiringConfiguration = FormationConfiguration.LevelFourFiringConfig,
                Count = 3,
                BomberFiringConfig = new EnemyFiringConfiguration
                {
                    FireSingle = true,
                    FirePeriod = new Interval(0.8f)
                }
            })
        { }
    }
}

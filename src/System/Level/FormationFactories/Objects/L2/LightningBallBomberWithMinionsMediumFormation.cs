/*
 * Configures a lightning-ball bomber formation with escorting minions: two bombers, five minions
 * from the wide right side at SpawningRate 1, and separate firing setups for minions and bombers.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class LightningBallBomberWithMinionsMediumFormation : LightningBallBomberWithMinionsFormationBase
    {
        /// <summary>
        /// Minions use LevelTwoFiringConfig, while the bombers fire single shots with Interval(1);
        /// Count is 2.
        /// </summary>
        public LightningBallBomberWithMinionsMediumFormation()
            : base(2, new BomberWithMinionsConfig
                {
                    NumberOfMinionsPerArea = 5,
                    SpawningRate = 1f,
                    SpawningAreas = new[] { SpawningAreas.WideRightSide },
                    EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig,
                    Count = 2,
                    BomberFiringConfig = new EnemyFiringConfiguration
                    {
                        FireSingle = true,
                        FirePeriod = new Interval(1)
                    }
                })
        {
        }
    }
}

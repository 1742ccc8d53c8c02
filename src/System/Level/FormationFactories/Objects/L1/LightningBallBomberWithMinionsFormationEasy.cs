/*
 * Easy lightning-ball bomber escorted by minions from the wide right side.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class LightningBallBomberWithMinionsFormationEasy : LightningBallBomberWithMinionsFormationBase
    {
        /// <summary>
        /// Minions use LevelOneFiringConfig, five per area at spawning rate 1. The single bomber
        /// (Count = 1) gets its own firing configuration with FireSingle on and FirePeriod 1.
        /// </summary>
        public LightningBallBomberWithMinionsFormationEasy() :
            base(1, new BomberWithMinionsConfig
            {
                NumberOfMinionsPerArea = 5,
                SpawningRate = 1f,
                SpawningAreas = new[] { SpawningAreas.WideRightSide },
                EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig,
                Count = 1,
                BomberFiringConfig = new EnemyFiringConfiguration
                {
                    FireSingle = true,
                    FirePeriod = 1
                }
            })
        { }
    }
}

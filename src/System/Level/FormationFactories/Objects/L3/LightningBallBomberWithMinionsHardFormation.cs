/*
 * Configures two lightning-ball bombers with seven minions from the wide right side. Minions and
 * bombers get separate firing setups.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class LightningBallBomberWithMinionsHardFormation : LightningBallBomberWithMinionsFormationBase
  {
    public LightningBallBomberWithMinionsHardFormation()
      : base(3,
        new BomberWithMinionsConfig
        {
          NumberOfMinionsPerArea = 7,
          SpawningRate = 0.70f,
          SpawningAreas = new[]
          {
            SpawningAreas.WideRightSide
          },
          EnemyFiringConfiguration = FormationConfiguration.LevelThreeFiringConfig,
          Count = 2,
          BomberFiringConfig = new EnemyFiringConfiguration
          {
            FireSingle = true,
            FirePeriod = new Interval(1.0f)
          }
        })
    {
    }
  }
}

/*
 * Configures a minion swarm from both wide lower and upper areas through
 * VerticalMinionSwarmFormationBase, using the level-two firing configuration.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
  public class VerticalMinionSwarmFormation : VerticalMinionSwarmFormationBase
  {
    public VerticalMinionSwarmFormation()
      : base(2,
        new MinionSwarmFormationConfiguration
        {
          NumberOfMinionsPerArea = 80,
          SpawningRate = 0.25f,
          SpawningAreas = new[]
            {
              SpawningAreas.WideLowerSide,
              SpawningAreas.WideUpperSide
            },
          EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig
        })
    {
    }
  }
}

/*
 * Lighter minion swarm over the same two wide areas and level-two firing. It passes -1 to the
 * base, where the full variant passes 2.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
  public class VerticalMinionSwarmFormationLight : VerticalMinionSwarmFormationBase
  {
    public VerticalMinionSwarmFormationLight()
      : base(-1,
        new MinionSwarmFormationConfiguration
        {
          NumberOfMinionsPerArea = 34,
          SpawningRate = 0.60f,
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

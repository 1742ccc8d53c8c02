/*
 * Sets up a step-wave minion swarm from the wide right side, 100 minions at SpawningRate 0.2 using
 * LevelOneFiringConfig.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class HorizontalStepWaveMinionSwarmFormation : HorizontalStepWaveMinionSwarmFormationBase
    {
        /// <summary>
        /// Count times rate is 100 × 0.2 = 20, the same product as the L1 debris swarms.
        /// </summary>
        public HorizontalStepWaveMinionSwarmFormation()
            : base(2, new MinionSwarmFormationConfiguration
                {
                    NumberOfMinionsPerArea = 100,
                    SpawningRate = 0.2f,
                    SpawningAreas = new[] { SpawningAreas.WideRightSide},
                    EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
                })
        {
        }
    }
}

/*
 * Sets up an L-shaped minion swarm from the wide lower negative side, 15 minions at SpawningRate
 * 1.5 using LevelOneFiringConfig.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class VerticalLowerNegativeLMinionSwarmFormationLight : VerticalLMinionSwarFormationBase
    {
        /// <summary>
        /// This factory is injected into the negative-L step-wave composite; changing it changes
        /// that composite too.
        /// </summary>
        public VerticalLowerNegativeLMinionSwarmFormationLight()
            : base(-1,
                   new MinionSwarmFormationConfiguration
                   {
                       NumberOfMinionsPerArea = 15,
                       SpawningRate = 1.5f,
                       SpawningAreas = new[] { SpawningAreas.WideLowerNegativeSide },
                       EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
                   })
        {
        }
    }
}

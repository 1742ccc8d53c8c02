/*
 * Sets up an L-shaped minion swarm from the wide lower side only, 15 minions at SpawningRate 1.5
 * using LevelOneFiringConfig.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class VerticalLowerLMinionSwarmFormationLight : VerticalLMinionSwarFormationBase
    {
        /// <summary>
        /// Passes -1 as the first base argument, like the negative and positive lower variants.
        /// </summary>
        public VerticalLowerLMinionSwarmFormationLight()
            : base(-1,
                   new MinionSwarmFormationConfiguration
                   {
                       NumberOfMinionsPerArea = 15,
                       SpawningRate = 1.5f,
                       SpawningAreas = new[] { SpawningAreas.WideLowerSide },
                       EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
                   })
        {
        }
    }
}

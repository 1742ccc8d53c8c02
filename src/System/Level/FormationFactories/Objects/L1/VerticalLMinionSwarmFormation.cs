/*
 * Sets up an L-shaped minion swarm from both the wide upper and the wide lower sides, 20 minions
 * per area at SpawningRate 0.75, using LevelOneFiringConfig.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class VerticalLMinionSwarmFormation : VerticalLMinionSwarFormationBase
    {
        /// <summary>
        /// The first base argument is 1, unlike the three lower-side Light L swarms, which pass -1
        /// and use a single area.
        /// </summary>
        public VerticalLMinionSwarmFormation()
            : base(1,
                   new MinionSwarmFormationConfiguration
                   {
                       NumberOfMinionsPerArea = 20,
                       SpawningRate = 0.75f,
                       SpawningAreas = new[] {
                                           SpawningAreas.WideUpperSide,
                                           SpawningAreas.WideLowerSide
                                       },
                       EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
                   })
        {
        }
    }
}

/*
 * Sets up a minion swarm from both the wide right and wide left sides, 50 per area at SpawningRate
 * 0.4 using LevelOneFiringConfig.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class HorizontalMinionSwarmFormation : HorizontalMinionSwarmFormationBase
    {
        /// <summary>
        /// Uses the plain horizontal base with two areas, where the L1 ramping swarm uses the same
        /// count and rate with one area.
        /// </summary>
        public HorizontalMinionSwarmFormation()
            : base(2,
                   new MinionSwarmFormationConfiguration
                   {
                       NumberOfMinionsPerArea = 50,
                       SpawningRate = 0.4f,
                       SpawningAreas = new[] { SpawningAreas.WideRightSide, SpawningAreas.WideLeftSide },
                       EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
                   })
        {
        }
    }
}

/*
 * Sets up a ramping minion swarm from the wide right side only, 50 minions at SpawningRate 0.4
 * using LevelOneFiringConfig.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class HorizontalRampMinionSwarmFormation : HorizontalRampingMinionSwarmFormationBase
    {
        /// <summary>
        /// Same count and rate as the L2 horizontal swarm, but with one area instead of two and the
        /// ramping base instead of the plain one.
        /// </summary>
        public HorizontalRampMinionSwarmFormation()
            : base(1,
                   new MinionSwarmFormationConfiguration
                   {
                       NumberOfMinionsPerArea = 50,
                       SpawningRate = 0.4f,
                       SpawningAreas = new[] { SpawningAreas.WideRightSide },
                       EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
                   })
        {
        }
    }
}

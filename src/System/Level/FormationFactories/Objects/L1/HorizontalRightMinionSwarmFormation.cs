/*
 * Minion swarm of 50 from the wide right side at spawning rate 0.4, using the LevelOneFiringConfig
 * preset.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class HorizontalRightMinionSwarmFormation : HorizontalMinionSwarmFormationBase
    {
        /// <summary>
        /// Passes 1 as the base's first argument, where HorizontalMinionSwarmRightFormation passes
        /// -1.
        /// </summary>
        public HorizontalRightMinionSwarmFormation() :
            base(1, new MinionSwarmFormationConfiguration
            {
                NumberOfMinionsPerArea = 50,
                SpawningRate = 0.4f,
                SpawningAreas = new[] { SpawningAreas.WideRightSide },
                EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
            })
        { }
    }
}

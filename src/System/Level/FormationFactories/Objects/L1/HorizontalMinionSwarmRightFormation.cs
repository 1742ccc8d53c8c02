/*
 * Minion swarm from the wide right side only: 50 minions at spawning rate 0.4.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class HorizontalMinionSwarmRightFormation : HorizontalMinionSwarmFormationBase
    {
        /// <summary>
        /// Same settings as HorizontalRightMinionSwarmFormation, except that it passes -1 instead
        /// of 1 as the first base argument and uses LevelTwoFiringConfig instead of
        /// LevelOneFiringConfig.
        /// </summary>
        public HorizontalMinionSwarmRightFormation() :
            base(-1, new MinionSwarmFormationConfiguration
            {
                NumberOfMinionsPerArea = 50,
                SpawningRate = 0.4f,
                SpawningAreas = new[] { SpawningAreas.WideRightSide },
                EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig
            })
        { }
    }

}

/*
 * Light minion swarm that spawns from both wide sides, passing -1 as the base's first argument.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class HorizontalMinionSwarmFormationLight : HorizontalMinionSwarmFormationBase
    {
        /// <summary>
        /// Two areas at 34 minions each, against 50 from one area in
        /// HorizontalMinionSwarmRightFormation, with the LevelTwoFiringConfig preset and a 0.6
        /// spawning rate.
        /// </summary>
        public HorizontalMinionSwarmFormationLight()
            : base(-1, new MinionSwarmFormationConfiguration
            {
                NumberOfMinionsPerArea = 34,
                SpawningRate = 0.6f,
                SpawningAreas = new[] { SpawningAreas.WideRightSide, SpawningAreas.WideLeftSide },
                EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig
            })
        { }
    }
}

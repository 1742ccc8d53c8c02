/*
 * Configures a lasers-on-top horizontal ramp minion swarm with TimeBetweenSpawns 5, Quantity 6 and
 * level-three firing, passing 7 to the base. Unlike the L4 medium variant, this class does not
 * declare IUnlockSpacecraftFormationFactory.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L7
{
    public class LasersOnTopHorizontalRampMinionSwarmFormationHard: LasersOnTopHorizontalRampMinionSwarmFormationBase
    {
        public LasersOnTopHorizontalRampMinionSwarmFormationHard()
            :base(new HorizontalLaserTurretsConfiguration
                  {
                      TimeBetweenSpawns = 5,
                      Quantity = 6,
                      EnemyFiringConfiguration = FormationConfiguration.LevelThreeFiringConfig,
                  }, 7)
        {
            
        }
    }
}

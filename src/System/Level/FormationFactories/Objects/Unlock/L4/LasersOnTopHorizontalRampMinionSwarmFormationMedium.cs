/*
 * Configures a lasers-on-top horizontal ramp minion swarm purely through its constructor. It hands
 * the base a laser turret configuration with TimeBetweenSpawns 6, Quantity 5 and level-three enemy
 * firing, together with 4. Everything else comes from
 * LasersOnTopHorizontalRampMinionSwarmFormationBase.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L8;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L4
{
    public class LasersOnTopHorizontalRampMinionSwarmFormationMedium: LasersOnTopHorizontalRampMinionSwarmFormationBase, IUnlockSpacecraftFormationFactory
    {
        public LasersOnTopHorizontalRampMinionSwarmFormationMedium()
            :base(new HorizontalLaserTurretsConfiguration
                  {
                      TimeBetweenSpawns = 6,
                      Quantity = 5,
                      EnemyFiringConfiguration = FormationConfiguration.LevelThreeFiringConfig,
                  }, 4)
        {
            
        }
    }
}

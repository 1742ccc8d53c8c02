/*
 * Sets up a squid-protected short vertical-L bottom minion swarm entirely through the base
 * constructor. Spawns are 8 apart, there are 3 of them, protected enemies use level-three firing
 * and squids use AlwaysFiringConfiguration. The value 5 is passed alongside the configuration.
 */
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L5
{
    public class ProtectingSquidsShortVerticalLBotMinionSwarmFormationMedium: ProtectingSquidsShortVerticalLBotMinionSwarmFormationBase,
        IUnlockSpacecraftFormationFactory
    {
        public ProtectingSquidsShortVerticalLBotMinionSwarmFormationMedium()
            :base(new SquidProtectingFactoryConfiguration
                  {
                      TimeBetweenSpawns = 8,
                      Quantity = 3,
                      EnemyFiringConfiguration = FormationConfiguration.LevelThreeFiringConfig,
                      SquidFiringConfiguration = FormationConfiguration.AlwaysFiringConfiguration
                  }, 5)
        {
            
        }
    }
}

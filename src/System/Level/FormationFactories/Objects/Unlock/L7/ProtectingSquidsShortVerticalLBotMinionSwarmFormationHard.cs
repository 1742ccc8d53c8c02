/*
 * Sets up a squid-protected short vertical-L bottom minion swarm through the base constructor.
 * Spawns are 6 apart, there are 5 of them, protected enemies use level-four firing and squids use
 * AlwaysFiringConfiguration. The value 7 goes to the base with the configuration.
 */
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L7
{
    public class ProtectingSquidsShortVerticalLBotMinionSwarmFormationHard: ProtectingSquidsShortVerticalLBotMinionSwarmFormationBase,
        IUnlockSpacecraftFormationFactory
    {
        public ProtectingSquidsShortVerticalLBotMinionSwarmFormationHard()
            :base(new SquidProtectingFactoryConfiguration
                  {
                      TimeBetweenSpawns = 6,
                      Quantity = 5,
                      EnemyFiringConfiguration = FormationConfiguration.LevelFourFiringConfig,
                      SquidFiringConfiguration = FormationConfiguration.AlwaysFiringConfiguration
                  }, 7)
        {
            
        }
    }
}

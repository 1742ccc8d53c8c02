/*
 * Configures a squid-protected long horizontal ramp minion swarm through the constructor alone. It
 * uses TimeBetweenSpawns 6, Quantity 5, level-four firing for protected enemies and
 * AlwaysFiringConfiguration for squids, with 9 passed to the base.
 */
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L9
{
    public class ProtectingSquidsLongHorizontalRampMinionSwarmFormationHard : ProtectingSquidsLongHorizontalRampMinionSwarmFormationHardBase,
        IUnlockSpacecraftFormationFactory
    {
        public ProtectingSquidsLongHorizontalRampMinionSwarmFormationHard()
            :base(new SquidProtectingFactoryConfiguration
                  {
                      TimeBetweenSpawns = 6,
                      Quantity = 5,
                      EnemyFiringConfiguration = FormationConfiguration.LevelFourFiringConfig,
                      SquidFiringConfiguration = FormationConfiguration.AlwaysFiringConfiguration
                  }, 9)
        {
            
        }
    }
}

/*
 * Configures a squid-protected long horizontal ramp minion swarm through the constructor alone. It
 * uses TimeBetweenSpawns 8, Quantity 3, level-three firing for protected enemies and
 * AlwaysFiringConfiguration for squids, passed with 6 to a base whose name ends in HardBase.
 */
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L6
{
    public class ProtectingSquidsLongHorizontalRampMinionSwarmFormationMedium : ProtectingSquidsLongHorizontalRampMinionSwarmFormationHardBase,
        IUnlockSpacecraftFormationFactory
    {
        public ProtectingSquidsLongHorizontalRampMinionSwarmFormationMedium()
            :base(new SquidProtectingFactoryConfiguration
                  {
                      TimeBetweenSpawns = 8,
                      Quantity = 3,
                      EnemyFiringConfiguration = FormationConfiguration.LevelThreeFiringConfig,
                      SquidFiringConfiguration = FormationConfiguration.AlwaysFiringConfiguration
                  }, 6)
        {
            
        }
    }
}

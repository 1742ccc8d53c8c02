/*
 * Top-side counterpart of the L7 bottom variant with identical values: TimeBetweenSpawns 6,
 * Quantity 5, level-four enemy firing, AlwaysFiringConfiguration for squids, and 7 passed to
 * ProtectingSquidsShortVerticalLTopMinionSwarmFormationBase.
 */
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L7
{
    public class ProtectingSquidsShortVerticalLTopMinionSwarmFormationHard: ProtectingSquidsShortVerticalLTopMinionSwarmFormationBase,
        IUnlockSpacecraftFormationFactory
    {
        public ProtectingSquidsShortVerticalLTopMinionSwarmFormationHard()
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

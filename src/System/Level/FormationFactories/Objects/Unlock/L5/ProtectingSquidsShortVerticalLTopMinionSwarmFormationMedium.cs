/*
 * Mirrors the bottom variant but derives from the top-side base. It uses the same values:
 * TimeBetweenSpawns 8, Quantity 3, level-three enemy firing, AlwaysFiringConfiguration for squids,
 * and 5 passed to the base.
 */
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L5
{
    public class ProtectingSquidsShortVerticalLTopMinionSwarmFormationMedium: ProtectingSquidsShortVerticalLTopMinionSwarmFormationBase,
        IUnlockSpacecraftFormationFactory
    {
        public ProtectingSquidsShortVerticalLTopMinionSwarmFormationMedium()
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

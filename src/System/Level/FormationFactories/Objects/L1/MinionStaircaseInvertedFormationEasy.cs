/*
 * Inverted counterparts of the minion staircase formations, with Inverted set to true. Both use
 * simple minion ships, level-one firing and a minimum level of -1, and they differ only in ship
 * count.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class MinionStaircaseInvertedFormationEasy : StaircaseFormationBase
    {
        public MinionStaircaseInvertedFormationEasy() :
            base(-1, new StaircaseFormationConfiguration
            {
                NumberOfShips = 7,
                EnemyModel = EnemyModel.Simple,
                EnemySubModel = EnemySubModel.Minion,
                Inverted = true,
                EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
            })
        {
        }
    }

    /// <summary>
    /// Five ships instead of seven; otherwise the same as MinionStaircaseInvertedFormationEasy.
    /// </summary>
    public class MinionStaircaseInvertedFormationSuperEasy : StaircaseFormationBase
    {
        public MinionStaircaseInvertedFormationSuperEasy() :
            base(-1, new StaircaseFormationConfiguration
            {
                NumberOfShips = 5,
                EnemyModel = EnemyModel.Simple,
                EnemySubModel = EnemySubModel.Minion,
                Inverted = true,
                EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
            })
        {
        }
    }
}

/*
 * Two staircase formations of simple minion ships with level-one firing and a minimum level of -1.
 * They differ only in ship count, seven for Easy.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class MinionStaircaseFormationEasy : StaircaseFormationBase
    {
        public MinionStaircaseFormationEasy() :
            base(-1, new StaircaseFormationConfiguration
            {
                NumberOfShips = 7,
                EnemyModel = EnemyModel.Simple,
                EnemySubModel = EnemySubModel.Minion,
                EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
            })
        {
        }
    }

    /// <summary>
    /// Five ships instead of seven; otherwise the same as MinionStaircaseFormationEasy.
    /// </summary>
    public class MinionStaircaseFormationSuperEasy : StaircaseFormationBase
    {
        public MinionStaircaseFormationSuperEasy() :
            base(-1, new StaircaseFormationConfiguration
            {
                NumberOfShips = 5,
                EnemyModel = EnemyModel.Simple,
                EnemySubModel = EnemySubModel.Minion,
                EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
            })
        {
        }
    }
}

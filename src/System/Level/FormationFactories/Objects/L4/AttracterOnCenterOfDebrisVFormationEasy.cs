/*
 * Configures a V of seven DesertedDebris ships moving at speed 2 around a center attracter, with
 * level-four firing, through AttracterOnCenterOfDebrisVFormationBase.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
    public class AttracterOnCenterOfDebrisVFormationEasy : AttracterOnCenterOfDebrisVFormationBase
    {
        public AttracterOnCenterOfDebrisVFormationEasy()
            : base(4, new SpacecraftOnCenterVFormationConfiguration()
            {
                EnemyModel = EnemyModel.Debris,
                EnemySubModel = EnemySubModel.DesertedDebris,
                NumberOfShips = 7,
                Speed = 2f,
                EnemyFiringConfiguration = FormationConfiguration.LevelFourFiringConfig
            })
        {
        }

    }
}

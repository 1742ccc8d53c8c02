/*
 * Configures the inherited attracter-in-debris V formation for level five with five aiming
 * colonized debris pieces at speed 3.0. Unlike the level-four repeller V, the initializer sets no
 * EnemyFiringConfiguration, so that property keeps its default.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class AttracterOnCenterOfDebrisVFormationHard
        : AttracterOnCenterOfDebrisVFormationBase
    {
        public AttracterOnCenterOfDebrisVFormationHard()
            : base(Constants.LevelFiveIndex,
                   new SpacecraftOnCenterVFormationConfiguration
                   {
                       EnemyModel = EnemyModel.Debris,
                       EnemySubModel = EnemySubModel.AimingColonizedDebris,
                       NumberOfShips = 5,
                       Speed = 3.0f
                   })
        { }
    }
}

/*
 * Configures the inherited repeller-and-debris V formation for level four. The V holds 11 deserted
 * debris pieces moving at speed 2.0 and uses the level-four firing configuration. Only the
 * constructor arguments differ from the base, and no method is overridden.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
    public class RepellerFromBehindAndDebrisVFormationFromFront
        : RepellerFromBehindAndDebrisVFormationFromFrontBase
    {
        public RepellerFromBehindAndDebrisVFormationFromFront()
            : base(Constants.LevelFourIndex,
                   new SpacecraftOnCenterVFormationConfiguration
                   {
                       EnemyModel = EnemyModel.Debris,
                       EnemySubModel = EnemySubModel.DesertedDebris,
                       NumberOfShips = 11,
                       Speed = 2.0f,
                       EnemyFiringConfiguration = FormationConfiguration.LevelFourFiringConfig
                   })
        { }
    }
}

/*
 * Sets up the repeller-from-behind V formation with colonized debris in front: 11 Debris enemies
 * of the AimingColonizedDebris sub-model at speed 2, using the level-five firing preset. The base
 * class handles the rest.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class RepellerFromBehindAndColonizedDebrisVFormationFromFront
        : RepellerFromBehindAndDebrisVFormationFromFrontBase
    {
        public RepellerFromBehindAndColonizedDebrisVFormationFromFront() : base(5, new SpacecraftOnCenterVFormationConfiguration
        {
            EnemyModel = Models.EnemyModel.Debris,
            EnemySubModel = Models.EnemySubModel.AimingColonizedDebris,
            NumberOfShips = 11,
            Speed = 2f,
            EnemyFiringConfiguration = FormationConfiguration.LevelFiveFiringConfig
        })
        {
        }
    }
}

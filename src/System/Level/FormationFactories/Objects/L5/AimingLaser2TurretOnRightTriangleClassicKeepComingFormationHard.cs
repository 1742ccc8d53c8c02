/*
 * Configures the inherited keep-coming turret formation for level five with level-three firing, a
 * spawn delay of 10 and a turret health multiplier of 4. Its turret part comes from an injected
 * aiming-laser turret factory through the GetTurretFormation override.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class AimingLaser2TurretOnRightTriangleClassicKeepComingFormationHard
        : TurretsOnRightTriangleClassicKeepComingFormationBase
    {
        public AimingLaser2TurretOnRightTriangleClassicKeepComingFormationHard() :
            base(Constants.LevelFiveIndex, new TurretsOnRightClassicKeepComingConfiguration
            {
                EnemyFiringConfiguration = FormationConfiguration.LevelThreeFiringConfig,
                SpawnDelay = 10,
                TurretHealthMultiplier = 4f
            })
        { }

        #region DI (Formations)

        [Inject]
        public AimingLaser2TurretOnCenterRight AimingLaser2TurretOnCenterRight { get; set; }

        #endregion

        /// <summary>
        /// Returns a new spawner from the injected factory, so that property must be set by
        /// injection before this is called.
        /// </summary>
        protected override IFormationSpawner GetTurretFormation(
            LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return AimingLaser2TurretOnCenterRight.CreateFormation(options, config);
        }
    }
}

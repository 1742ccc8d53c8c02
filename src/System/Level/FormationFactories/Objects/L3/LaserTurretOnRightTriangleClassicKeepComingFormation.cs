/*
 * Supplies the turret for a keep-coming right-triangle wave. The level-two firing setup, an
 * 8-second spawn delay and TurretCoefMultiplier4x health go to the base.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class LaserTurretOnRightTriangleClassicKeepComingFormation : TurretsOnRightTriangleClassicKeepComingFormationBase
  {
    public LaserTurretOnRightTriangleClassicKeepComingFormation()
      : base(3,
        new TurretsOnRightClassicKeepComingConfiguration
        {
          EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig,
          SpawnDelay = 8f,
          TurretHealthMultiplier = TurretCoefMultiplier4x
        })
    {
    }

    [Inject]
    public AimingLaserTurretOnCenterRight AimingLaserTurretOnCenterRight { get; set; }

    /// <summary>
    /// The base asks this override for its turret spawner. It returns a new formation from the
    /// injected center-right laser turret factory each time.
    /// </summary>
    protected override IFormationSpawner GetTurretFormation(LevelGenerationOptions options,
      FormationAutoConfigOptions config)
    {
      return AimingLaserTurretOnCenterRight.CreateFormation(options, config);
    }
  }
}

/*
 * Supplies the turret for a keep-coming right-triangle wave, using missile-and-homing turrets,
 * level-two firing, an 8-second delay and 4x turret health.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class MissileCannonTurretOnRightTriangleClassicKeepComingFormation : TurretsOnRightTriangleClassicKeepComingFormationBase
  {
    public MissileCannonTurretOnRightTriangleClassicKeepComingFormation()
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
    public Aiming2Missile1Homing1TurretsOnRightSide Aiming2Missile1Homing1TurretsOnRightSide { get; set; }

    /// <summary>
    /// The base calls this hook for its turret spawner, and a new one is built from the injected
    /// factory on every call.
    /// </summary>
    protected override IFormationSpawner GetTurretFormation(LevelGenerationOptions options,
      FormationAutoConfigOptions config)
    {
      return Aiming2Missile1Homing1TurretsOnRightSide.CreateFormation(options, config);
    }
  }
}

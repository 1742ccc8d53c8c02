/*
 * Routes GetTurretFormation to the injected AimingLaserTurretOnCenterRight factory for a
 * classic-unlock-plus-turret layout. It passes 5 to the base and sets Delay to 7f after the base
 * constructor finishes.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L5
{
    public class ClassicUnlockAndAimingLaserTurretFormation : TurretsAndClassicUnlockFormationBase,
        IUnlockSpacecraftFormationFactory
    {
        [Inject]
        public AimingLaserTurretOnCenterRight TurretFormation { get; set; }

        public ClassicUnlockAndAimingLaserTurretFormation()
            : base(5)
        {
            Delay = 7f;
        }

        public override IFormationSpawner GetTurretFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // TurretFormation must be injected before this call.
            return TurretFormation.CreateFormation(options, config);
        }
    }
}

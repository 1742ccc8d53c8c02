/*
 * Routes GetTurretFormation to the injected AimingLaser2TurretOnCenterRight factory for a
 * classic-unlock-plus-turret layout. It passes 7 to TurretsAndClassicUnlockFormationBase and sets
 * Delay to 5f.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L7
{
    public class ClassicUnlockAndAimingLaser2TurretFormation : TurretsAndClassicUnlockFormationBase,
        IUnlockSpacecraftFormationFactory
    {
        [Inject]
        public AimingLaser2TurretOnCenterRight TurretFormation { get; set; }

        public ClassicUnlockAndAimingLaser2TurretFormation()
            : base(7)
        {
            Delay = 5f;
        }

        public override IFormationSpawner GetTurretFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // A null TurretFormation makes this call throw.
            return TurretFormation.CreateFormation(options, config);
        }
    }
}

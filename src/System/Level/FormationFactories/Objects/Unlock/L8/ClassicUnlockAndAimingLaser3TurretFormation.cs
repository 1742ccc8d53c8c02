/*
 * Routes GetTurretFormation to the injected Aiming3LaserTurretsOnRightSideEasy factory for a
 * classic-unlock-plus-turrets layout. It passes 8 to the base and sets Delay to 7f after the base
 * constructor has run.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L8
{
    public class ClassicUnlockAndAimingLaser3TurretFormation : TurretsAndClassicUnlockFormationBase,
        IUnlockSpacecraftFormationFactory
    {
        [Inject]
        public Aiming3LaserTurretsOnRightSideEasy TurretFormation { get; set; }

        public ClassicUnlockAndAimingLaser3TurretFormation()
            : base(8)
        {
            Delay = 7f;
        }

        public override IFormationSpawner GetTurretFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // TurretFormation must be injected before this call, or it throws.
            return TurretFormation.CreateFormation(options, config);
        }
    }
}

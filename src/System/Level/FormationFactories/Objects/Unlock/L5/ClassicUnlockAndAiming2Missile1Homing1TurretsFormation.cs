/*
 * Supplies the turret half of a classic-unlock-plus-turrets layout. It calls the injected
 * Aiming2Missile1Homing1TurretsOnRightSide factory with the caller's options and config. It passes
 * 5 to the base and uses a Delay of 7f.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L5
{
    public class ClassicUnlockAndAiming2Missile1Homing1TurretsFormation: TurretsAndClassicUnlockFormationBase, IUnlockSpacecraftFormationFactory
    {
        [Inject]
        public Aiming2Missile1Homing1TurretsOnRightSide TurretFormation { get; set; }
        
        public ClassicUnlockAndAiming2Missile1Homing1TurretsFormation()
            :base(5)
        {
            // Assigned after the base constructor, so 7f is the value this instance keeps.
            Delay = 7f;
        }

        public override IFormationSpawner GetTurretFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return TurretFormation.CreateFormation(options, config);
        }
    }
}

/*
 * Supplies the turret half of a classic-unlock layout from the injected
 * Aiming2Missile1Homing2TurretsOnRightSide factory; the Unlock.L5 import is used to resolve it.
 * The constructor passes 7 to the base and sets Delay to 5f.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L5;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L7
{
    public class ClassicUnlockAndAiming2Missile1Homing2TurretsFormation: TurretsAndClassicUnlockFormationBase, IUnlockSpacecraftFormationFactory
    {
        [Inject]
        public Aiming2Missile1Homing2TurretsOnRightSide TurretFormation { get; set; }
        
        public ClassicUnlockAndAiming2Missile1Homing2TurretsFormation()
            :base(7)
        {
            // This runs after the base constructor, so 5f is the final Delay.
            Delay = 5f;
        }

        public override IFormationSpawner GetTurretFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return TurretFormation.CreateFormation(options, config);
        }
    }
}

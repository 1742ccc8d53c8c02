/*
 * Pairs a classic unlock with a turret group. GetTurretFormation forwards to the injected
 * Aiming2Cannon2TurretsOnRightSideEasy factory, and the constructor passes 5 to
 * TurretsAndClassicUnlockFormationBase and sets Delay to 7f.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L5
{
    public class ClassicUnlockAnd2CannonTurretFormation: TurretsAndClassicUnlockFormationBase, IUnlockSpacecraftFormationFactory
    {
        [Inject]
        public Aiming2Cannon2TurretsOnRightSideEasy TurretFormation { get; set; }
        
        public ClassicUnlockAnd2CannonTurretFormation()
            :base(5)
        {
            // The base constructor runs first, so this assignment overrides any Delay the base
            // set.
            Delay = 7f;
        }

        public override IFormationSpawner GetTurretFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return TurretFormation.CreateFormation(options, config);
        }
    }
}

/*
 * Fills the kamikaze slot of KamikazesAndClassicUnlockFormationBase with the injected
 * very-hard-long kamikaze factory. That factory's namespace, Unlock.L8, is imported above. The
 * constructor passes 6 to the base.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L8;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L6
{
    public class KamikazesAndClassicUnlockFormationVeryHard: KamikazesAndClassicUnlockFormationBase, IUnlockSpacecraftFormationFactory
    {
        [Inject]
        public OnlyKamikazesFormationVeryHardLong KamikazeFormation { get; set; }

        public KamikazesAndClassicUnlockFormationVeryHard()
            :base(6)
        {
            
        }

        public override IFormationSpawner GetKamikazeFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Options and config pass straight through; KamikazeFormation must already be
            // injected.
            return KamikazeFormation.CreateFormation(options, config);
        }
    }
}

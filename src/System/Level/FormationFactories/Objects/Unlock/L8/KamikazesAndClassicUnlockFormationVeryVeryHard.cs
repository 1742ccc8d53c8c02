/*
 * Fills the kamikaze slot of KamikazesAndClassicUnlockFormationBase with the injected
 * very-very-hard-long kamikaze factory. The constructor passes 8 to the base.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L8
{
    public class KamikazesAndClassicUnlockFormationVeryVeryHard: KamikazesAndClassicUnlockFormationBase, IUnlockSpacecraftFormationFactory
    {
        [Inject]
        public OnlyKamikazesFormationVeryVeryHardLong KamikazeFormation { get; set; }

        public KamikazesAndClassicUnlockFormationVeryVeryHard()
            :base(8)
        {
            
        }

        public override IFormationSpawner GetKamikazeFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Options and config are forwarded unchanged; the injected property must be set first.
            return KamikazeFormation.CreateFormation(options, config);
        }
    }
}

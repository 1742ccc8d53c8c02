/*
 * Fills the kamikaze slot of KamikazesAndClassicUnlockFormationBase with the injected hard-long
 * kamikaze factory, passing options and config through. The constructor only supplies 5 to the
 * base.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L5
{
    public class KamikazesAndClassicUnlockFormationHard: KamikazesAndClassicUnlockFormationBase, IUnlockSpacecraftFormationFactory
    {
        [Inject]
        public OnlyKamikazesFormationHardLong KamikazeFormation { get; set; }

        public KamikazesAndClassicUnlockFormationHard()
            :base(5)
        {
            
        }

        public override IFormationSpawner GetKamikazeFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // A null KamikazeFormation makes this throw, so injection must happen first.
            return KamikazeFormation.CreateFormation(options, config);
        }
    }
}

/*
 * Fills the kamikaze slot of KamikazesAndClassicUnlockFormationBase. It forwards to the injected
 * medium-long kamikaze factory with options and config untouched. The constructor only passes 4 to
 * the base.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L4
{
    public class KamikazesAndClassicUnlockFormationMedium: KamikazesAndClassicUnlockFormationBase, IUnlockSpacecraftFormationFactory
    {
        [Inject]
        public OnlyKamikazesFormationMediumLong KamikazeFormation { get; set; }

        public KamikazesAndClassicUnlockFormationMedium()
            :base(4)
        {
            
        }

        /// <summary>
        /// KamikazeFormation must be injected before this runs; a null property makes the call
        /// throw.
        /// </summary>
        public override IFormationSpawner GetKamikazeFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return KamikazeFormation.CreateFormation(options, config);
        }
    }
}

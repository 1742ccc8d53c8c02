/*
 * Provides the carrier spawner for a kamikaze-carrier-plus-classic-unlock layout by forwarding to
 * the injected ExplodingKamikazeCarrierWithDelayMedium factory. The constructor passes 7 to the
 * base.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L7
{
    public class KamikazesCarrierAndClassicUnlockFormationHard
         : KamikazesCarriersClassicUnlockFormationBase, IUnlockSpacecraftFormationFactory
    {
        [Inject]
        public ExplodingKamikazeCarrierWithDelayMedium CarrierFormation { get; set; }

        public KamikazesCarrierAndClassicUnlockFormationHard()
            : base(7)
        {
            
        }

        public override IFormationSpawner GetCarrierFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // The injected factory's spawner is returned unchanged.
            return CarrierFormation.CreateFormation(options, config);
        }
    }
}

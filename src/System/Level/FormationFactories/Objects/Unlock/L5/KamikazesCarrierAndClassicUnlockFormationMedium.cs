/*
 * Provides the carrier spawner for a kamikaze-carrier-plus-classic-unlock layout. It delegates to
 * the injected ExplodingKamikazeCarrierWithDelayEasy factory and passes 5 to
 * KamikazesCarriersClassicUnlockFormationBase.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L5
{
    public class KamikazesCarrierAndClassicUnlockFormationMedium
        : KamikazesCarriersClassicUnlockFormationBase, IUnlockSpacecraftFormationFactory
    {
        [Inject]
        public ExplodingKamikazeCarrierWithDelayEasy CarrierFormation { get; set; }
        
        public KamikazesCarrierAndClassicUnlockFormationMedium()
            :base(5)
        {
            
        }

        public override IFormationSpawner GetCarrierFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // This returns the injected factory's spawner as-is; the options and config are
            // forwarded unchanged.
            return CarrierFormation.CreateFormation(options, config);
        }
    }
}

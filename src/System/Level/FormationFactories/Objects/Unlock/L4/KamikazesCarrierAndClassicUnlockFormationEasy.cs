/*
 * Supplies the carrier part of a kamikaze-carrier-plus-classic-unlock layout. It delegates
 * GetCarrierFormation to the injected ExplodingKamikazeCarrierVeryEasy factory and passes 4 to
 * KamikazesCarriersClassicUnlockFormationBase.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L4
{
    public class KamikazesCarrierAndClassicUnlockFormationEasy
        : KamikazesCarriersClassicUnlockFormationBase, IUnlockSpacecraftFormationFactory
    {
        [Inject]
        public ExplodingKamikazeCarrierVeryEasy CarrierFormation { get; set; }
        
        public KamikazesCarrierAndClassicUnlockFormationEasy()
            :base(4)
        {
            
        }

        /// <summary>
        /// This returns whatever spawner the injected carrier factory creates, with no wrapping.
        /// CarrierFormation must be set beforehand.
        /// </summary>
        public override IFormationSpawner GetCarrierFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return CarrierFormation.CreateFormation(options, config);
        }
    }
}

/*
 * Supplies the carrier part of the classic carrier-unlock formation. GetCarrierFormation overrides
 * the base hook and delegates to an injected ExplodingKamikazeCarrierWithDelayMedium factory,
 * using the same options and config it receives.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class KamikazesCarrierAndMinionFormationHard : KamikazesCarriersClassicUnlockFormationBase
    {
        public KamikazesCarrierAndMinionFormationHard() : base(5)
        {
        }

        /// <summary>
        /// GetCarrierFormation uses this without a null check, so injection must happen before the
        /// first call.
        /// </summary>
        [Inject]
        public ExplodingKamikazeCarrierWithDelayMedium CarrierFormation { get; set; }

        public override IFormationSpawner GetCarrierFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            return CarrierFormation.CreateFormation(options, config);
        }
    }
}

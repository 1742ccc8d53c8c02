/*
 * Builds a level-four unlock formation whose carrier spawner comes from an injected factory
 * through the GetCarrierFormation override. Everything else is inherited from the base class.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
    public class KamikazesCarrierAndMinionUnlockFormationMedium
        : KamikazesCarriersClassicUnlockFormationBase
    {
        public KamikazesCarrierAndMinionUnlockFormationMedium() : base(Constants.LevelFourIndex)
        {
        }
        #region DI (formations)

        [Inject]
        public ExplodingKamikazeCarrierWithDelayEasy CarrierFormation { get; set; }

        #endregion

        /// <summary>
        /// Builds a new spawner from the injected factory, passing the same options and config.
        /// CarrierFormation must be set by injection first, or this call throws
        /// NullReferenceException.
        /// </summary>
        public override IFormationSpawner GetCarrierFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            return CarrierFormation.CreateFormation(options, config);
        }
    }
}

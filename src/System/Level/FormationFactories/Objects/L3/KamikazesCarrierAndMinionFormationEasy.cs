/*
 * Fills the carrier slot of KamikazesCarriersClassicUnlockFormationBase with the L1
 * ExplodingKamikazeCarrierVeryEasy formation. The base supplies everything else.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class KamikazesCarrierAndMinionFormationEasy : KamikazesCarriersClassicUnlockFormationBase
  {
    public KamikazesCarrierAndMinionFormationEasy()
      : base(3)
    {
    }

    [Inject]
    public ExplodingKamikazeCarrierVeryEasy CarrierFormation { get; set; }

    /// <summary>
    /// The base calls this hook to get its carrier spawner. It builds a new spawner from the
    /// injected factory on every call, so the property must be set first.
    /// </summary>
    public override IFormationSpawner GetCarrierFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
    {
      return CarrierFormation.CreateFormation(options, config);
    }
  }
}

/*
 * Uses squids as spawners around a mother. The base receives six squids at speed 1.5 with an
 * 8-second spawn delay, and this class supplies the very-easy exploding kamikaze carrier as the
 * mother.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
  public class ExplodingKamikazeWithSquidsKeepComingFormationVeryEasy : SquidsAsSpawnersWithMotherFormationBase
  {
    public ExplodingKamikazeWithSquidsKeepComingFormationVeryEasy()
      : base(4, new SquidsInMotherFormationConfig
      {
        EnemyFiringConfiguration = FormationConfiguration.AlwaysFiringAfter2Configuration,
        Quantity = 6,
        SpawnDelay = 8f,
        Speed = 1.5f
      })
    {
    }

    [Inject]
    public ExplodingKamikazeCarrierVeryEasy ExplodingKamikazeCarrier { get; set; }

    /// <summary>
    /// The base obtains its mothers through this hook. Each call builds a fresh one-item list from
    /// the injected L1 carrier, so the property must be set first.
    /// </summary>
    protected override List<IFormationSpawner> GetMothers(LevelGenerationOptions options, FormationAutoConfigOptions config)
    {
      return new List<IFormationSpawner>
      {
        ExplodingKamikazeCarrier.CreateFormation(options, config)
      };
    }
  }
}

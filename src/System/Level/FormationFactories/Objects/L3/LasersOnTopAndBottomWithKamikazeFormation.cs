/*
 * Adds a small kamikaze formation alongside the lasers-on-top-and-bottom wave from the base class,
 * combining both in one composite.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class LasersOnTopAndBottomWithKamikazeFormation : LasersOnTopAndBottomFormationBase
  {
    public LasersOnTopAndBottomWithKamikazeFormation()
      : base(3)
    {
    }

    [Inject]
    public MicroOnlyKamikazesFormationQuiteFew MicroOnlyKamikazesFormationQuiteFew { get; set; }

    public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
    {
      // The kamikaze spawner is listed ahead of the base laser formation. A new kamikaze spawner
      // is created from the injected factory on each call.
      var aggregate = new FormationSpawnComposite(1.0f, new IFormationSpawner[] {
        MicroOnlyKamikazesFormationQuiteFew.CreateFormation(options, config),
        base.CreateFormation(options, config) });

      return aggregate;
    }
  }
}

/*
 * Adds a random-path debris formation alongside the lasers-on-top-and-bottom wave built by the
 * base class, combining both in one composite.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class LasersOnTopAndBottomWithDebrisFormation : LasersOnTopAndBottomFormationBase
  {
    public LasersOnTopAndBottomWithDebrisFormation()
      : base(3)
    {
    }

    [Inject]
    public DebrisWithRandomPathL3Formation DebrisWithRandomPathL3Formation { get; set; }

    public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
    {
      // base.CreateFormation builds the laser part, and the debris spawner is listed first. The
      // composite receives 1.0f together with the two spawners.
      var aggregate = new FormationSpawnComposite(1.0f, new IFormationSpawner[] {
        DebrisWithRandomPathL3Formation.CreateFormation(options, config),
        base.CreateFormation(options, config) });

      return aggregate;
    }
  }
}

/*
 * Combines one horizontal debris swarm from the L1 namespace with three separate kamikaze
 * formations in a FormationSpawnComposite driven by a delay list.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class DebrisAndKamikazesFromRightFormation : FormationFactoryBase<FormationConfiguration>
  {
    public DebrisAndKamikazesFromRightFormation()
      : base(3)
    {
    }

    [Inject]
    public L1.HorizontalDebrisSwarmFromRightFormation HorizontalDebrisSwarmFromRightFormation { get; set; }

    [Inject]
    public MicroOnlyKamikazesFormationQuiteFew MicroOnlyKamikazesFormationQuiteFew { get; set; }

    public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
      FormationAutoConfigOptions config)
    {
      // The same injected factory is called three times, producing three distinct kamikaze
      // spawners rather than one reused instance.
      var spawners = new List<IFormationSpawner>
      {
        HorizontalDebrisSwarmFromRightFormation.CreateFormation(options, config),
        MicroOnlyKamikazesFormationQuiteFew.CreateFormation(options, config),
        MicroOnlyKamikazesFormationQuiteFew.CreateFormation(options, config),
        MicroOnlyKamikazesFormationQuiteFew.CreateFormation(options, config)
      };

      // Three delays accompany four spawners, and FormationSpawnComposite decides how they pair
      // up. The values add to 2 + 10 + 5 = 17.
      var delays = new List<float>
      {
        2f,
        10,
        5f
      };

      return new FormationSpawnComposite(delays, spawners);
    }
  }
}

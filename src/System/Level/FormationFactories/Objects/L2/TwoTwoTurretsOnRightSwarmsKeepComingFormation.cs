/*
 * Builds a wave for the runtime mother-formation base. A sweeping-turret formation is the mother,
 * and an easy staircase formation is the spawner. Once the formation's spacecraft are ready, the
 * turrets among them get more health.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2 {
  public class TwoTwoTurretsOnRightSwarmsKeepComingFormation : RuntimeMotherFormationFactoryBase
  {
    public TwoTwoTurretsOnRightSwarmsKeepComingFormation()
      : base(2)
    {
      Configuration = new FormationConfiguration
      {
        EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig
      };
    }

    [Inject]
    public TwoTwoSweepingTurretsOnRightSide TwoTwoSweepingTurretsOnRightSide { get; set; }

    [Inject]
    public StaircaseFormationEasy StarStaircaseFormationEasy { get; set; }

    [Inject]
    public StaircaseInvertedFormationEasy StaircaseInvertedFormationEasy { get; set; }

    /// <summary>
    /// Mothers and Spawners are instance state that CreateRuntimeFormation reads, so both lists and
    /// SetDelays must be set before that final call. Each call replaces the lists left by an
    /// earlier call.
    /// </summary>
    public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config) {
      Mothers = new List<IFormationSpawner> {
        TwoTwoSweepingTurretsOnRightSide.CreateFormation(options, config)
      };

      Spawners = new List<FormationFactoryHelpersBase> {
        StarStaircaseFormationEasy
      };

      SetDelays(3.0f);

      return CreateRuntimeFormation(options, config);
    }

    protected override void OnFormationReady(IEnumerable<Spacecraft> spacecrafts) {
      // The filter keeps only EnemyModel.Turret craft, so staircase ships are left unchanged.
      // ToList builds the selection before IncreaseHealth receives it with 5.0f.
      IncreaseHealth(spacecrafts.Where(s => s.EnemyConfiguration.Model == EnemyModel.Turret).ToList(), 5.0f);
    }
  }
}

/*
 * Pairs an injected turret formation, used as the mother, with a short vertical debris swarm that
 * the runtime base spawns. It is the vertical counterpart of the horizontal debris-flow factory,
 * with the same 5.4 delay and the same turret health increase applied once spacecraft are ready.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class TwoTwoTurretsOnRightAndVerticalDebrisFlowFormation : RuntimeMotherFormationFactoryBase
    {
        public TwoTwoTurretsOnRightAndVerticalDebrisFlowFormation()
            : base(2)
        {
            Configuration = new FormationConfiguration();
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig;
        }

        [Inject]
        public TwoTwoSweepingTurretsOnRightSide TwoTwoSweepingTurretsOnRightSide { get; set; }

        [Inject]
        public VerticalDebrisSwarmFormationLightShort VerticalDebrisSwarmFormationLightShort { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,FormationAutoConfigOptions config)
        {
            // The turret spawner is built immediately from this call's options and config, and it
            // replaces any Mothers list set by an earlier call.
            Mothers = new List<IFormationSpawner> { TwoTwoSweepingTurretsOnRightSide.CreateFormation(options, config) };

            // The vertical debris factory goes in unbuilt; CreateRuntimeFormation runs only after
            // Mothers, Spawners and SetDelays are all set.
            Spawners = new List<FormationFactoryHelpersBase> { VerticalDebrisSwarmFormationLightShort};

            SetDelays(5.4f);

            return CreateRuntimeFormation(options, config);
        }

        protected override void OnFormationReady(IEnumerable<Spacecraft> spacecrafts)
        {
            // Filters the ready spacecraft to those with the Turret model and passes that list to
            // IncreaseHealth with 5, leaving the debris unchanged.
            IncreaseHealth(spacecrafts.Where(s => s.EnemyConfiguration.Model == EnemyModel.Turret).ToList(), 5);
        }
    }
}

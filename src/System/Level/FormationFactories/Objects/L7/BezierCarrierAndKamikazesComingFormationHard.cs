/*
 * Builds a formation whose mother is a single carrier following a Bezier path over the wide right
 * spawning area, with a few micro kamikazes as the helper spawner. CreateFormation takes one enemy
 * from GetEnemies and rewrites its path and carrier spawn settings. It wraps that enemy in a
 * SpawnAllAtOnceFormationSpawner, then sets Spawners and the delays before calling
 * CreateRuntimeFormation with the caller's config.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L7
{
    // ReSharper disable once InconsistentNaming
    internal class BezierCarrierAndKamikazesComingFormationHard : RuntimeMotherFormationFactoryBase
    {
        public BezierCarrierAndKamikazesComingFormationHard() : base(7)
        {
            Configuration = new FormationConfiguration
            {
                EnemyFiringConfiguration = FormationConfiguration.LevelFourPointFiveFiringConfig,
            };
        }

        [Inject]
        public MicroOnlyKamikazesFormationFew MicroOnlyKamikazesFormationFew { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // First() throws if GetEnemies yields no enemy, so this request for one carrier must
            // return at least one.
            var bezierCarrier = GetEnemies(options, EnemyModel.Carrier, EnemySubModel.StaticCarrier, 1).First();
            bezierCarrier.EnemyConfiguration.Path = new BezierPath(SpawningAreas.WideRightSide);
            // The carrier releases 6 craft per batch with 0.2 between them, so a batch spans 5 ×
            // 0.2 = 1.0. A SpawningInterval of 4 is set separately.
            bezierCarrier.EnemyConfiguration.Carrier.Count = 6;
            bezierCarrier.EnemyConfiguration.Carrier.SpawnIntervalBetweenSpacecrafts = 0.2f;
            bezierCarrier.EnemyConfiguration.Carrier.SpawningInterval = 4;

            // The first argument to the spawner is 1 here, whereas the two-carrier L8 version
            // passes 0.
            Mothers = new List<IFormationSpawner>
            {
                new SpawnAllAtOnceFormationSpawner(1, bezierCarrier),
            };

            Spawners = new List<FormationFactoryHelpersBase>
            {
                MicroOnlyKamikazesFormationFew
            };
            // The delay of 7 is set after both lists and before CreateRuntimeFormation.
            SetDelays(7);

            return CreateRuntimeFormation(options, config);
        }
    }
}

/*
 * Builds a formation with two Bezier-path carriers as mothers, one over the wide right area and
 * one over the wide left, with micro kamikazes as the helper spawner. Each carrier is taken from
 * its own GetEnemies call and given a path, spawn count, gaps and a firing preset. Both carriers
 * then go into one SpawnAllAtOnceFormationSpawner before CreateFormation sets Spawners and the
 * delays and calls CreateRuntimeFormation.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationFactories.Objects.L1;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L8
{
    // ReSharper disable once InconsistentNaming
    internal class DoubleBezierCarrierAndKamikazesComingFormationEasy : RuntimeMotherFormationFactoryBase
    {
        public DoubleBezierCarrierAndKamikazesComingFormationEasy() : base(8)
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
            // Gathers both carriers so they can be handed to a single spawner as one array.
            var spacecrafts = new List<Spacecraft>();

            // First() throws if GetEnemies yields nothing, so each of the two one-carrier requests
            // must return at least one enemy.
            var rightCarrier = GetEnemies(options, EnemyModel.Carrier, EnemySubModel.StaticCarrier, 1).First();
            rightCarrier.EnemyConfiguration.Path = new BezierPath(SpawningAreas.WideRightSide);
            // Each carrier releases 3 craft per batch, 1 apart, with a SpawningInterval of 5. That
            // is half the count of the single-carrier L7 version, so both carriers together match
            // its 6.
            rightCarrier.EnemyConfiguration.Carrier.Count = 3;
            rightCarrier.EnemyConfiguration.Carrier.SpawnIntervalBetweenSpacecrafts = 1;
            rightCarrier.EnemyConfiguration.Carrier.SpawningInterval = 5;

            // This per-carrier firing preset is the LevelFourPointSix one, while the constructor's
            // Configuration uses the LevelFourPointFive preset.
            rightCarrier.EnemyFiringConfiguration =
                FormationConfiguration.LevelFourPointSixFiringConfig;

            var leftCarrier = GetEnemies(options, EnemyModel.Carrier, EnemySubModel.StaticCarrier, 1).First();
            // Only the left carrier is turned: its body is rotated -180, its spawned craft are
            // rotated -180, and the spawn direction is set to (10, 0). The right carrier keeps the
            // defaults for all three.
            leftCarrier.EnemyConfiguration.RotationDegrees = -180;
            leftCarrier.EnemyConfiguration.Carrier.RotationOfSpawn = -180;
            leftCarrier.EnemyConfiguration.Carrier.DirectionOfSpawn = new Vector2Wrapper
            {
                x = 10,
                y = 0,
            };
            leftCarrier.EnemyConfiguration.Path = new BezierPath(SpawningAreas.WideLeftSide);
            leftCarrier.EnemyConfiguration.Carrier.Count = 3;
            leftCarrier.EnemyConfiguration.Carrier.SpawnIntervalBetweenSpacecrafts = 1;
            leftCarrier.EnemyConfiguration.Carrier.SpawningInterval = 5;

            leftCarrier.EnemyFiringConfiguration =
                FormationConfiguration.LevelFourPointSixFiringConfig;
            // The carriers are added left first, so the array passed to the spawner is ordered
            // left then right.
            spacecrafts.Add(leftCarrier);
            spacecrafts.Add(rightCarrier);

            // The spawner's first argument is 0 here, whereas the single-carrier version passes 1.
            Mothers = new List<IFormationSpawner>
            {
                new SpawnAllAtOnceFormationSpawner(0, spacecrafts.ToArray()),
            };

            Spawners = new List<FormationFactoryHelpersBase>
            {
                MicroOnlyKamikazesFormationFew
            };
            // The delay is 10 here, compared with 7 in the single-carrier hard version.
            SetDelays(10);

            return CreateRuntimeFormation(options, config);
        }
    }
}

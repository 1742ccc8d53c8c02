/*
 * Builds a formation in which one static carrier comes in from the right while triangle-path
 * spacecraft spawn from the top and bottom. The constructor builds a single firing setup.
 * CreateFormation configures the carrier, pushes that same firing object and a target speed into
 * the injected triangle-path helper, and fills the inherited Mothers and Spawners. It then sets
 * delays and calls CreateRuntimeFormation. OnFormationReady raises the health of carriers only.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;
using UnityEngine;
using Spacecraft = Assets.Scripts.System.Models.Spacecraft.Spacecraft;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    class StaticCarrierProtectedBySpacecraftsFormation : RuntimeMotherFormationFactoryBase
    {
        public StaticCarrierProtectedBySpacecraftsFormation()
            : base(5)
        {
            // Copies DistanceOffset, FirePeriod and FireSingle from the level-four preset into a
            // new object with InitialFireDelay 2, so the shared preset itself is left unchanged.
            FormationConfiguration = new FormationConfiguration()
            {
                EnemyFiringConfiguration = new EnemyFiringConfiguration()
                {
                    InitialFireDelay = 2f,
                    DistanceOffset = FormationConfiguration.LevelFourFiringConfig.DistanceOffset,
                    FirePeriod = FormationConfiguration.LevelFourFiringConfig.FirePeriod,
                    FireSingle = FormationConfiguration.LevelFourFiringConfig.FireSingle,
                }
            };
        }

        [Inject]
        public TrianglePathSpacecraftSpawningOnTopAndBottom TrianglePathSpacecraftSpawningOnTopAndBottom { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {

                // Only the first enemy is used, and First throws if GetEnemies returns none. The
                // carrier gets a count of 4, a spawning interval of 4 and 1 between spacecraft.
                var carrier = GetEnemies(options, EnemyModel.Carrier, EnemySubModel.StaticCarrier, 1).First();

                carrier.EnemyConfiguration.Path = new LinearHorizontalToStaticPath(SpawningAreas.RightSide, new UnityEngine.Vector2(4, 0));
                carrier.EnemyConfiguration.Carrier.Count = 4;
                carrier.EnemyConfiguration.Carrier.SpawningInterval = 4f;
                carrier.EnemyConfiguration.Carrier.SpawnIntervalBetweenSpacecrafts = 1f;

            Mothers = new List<IFormationSpawner>
            {
                new SpawnAllAtOnceFormationSpawner(3f, carrier)
            };

            // This overwrites the injected helper's configuration on every call. Here
            // FormationConfiguration.EnemyFiringConfiguration binds to this factory's instance
            // property, the constructor's object with the 2-second initial delay. The helper's
            // spacecraft therefore share that one firing object, with TargetSpeed 4.
            TrianglePathSpacecraftSpawningOnTopAndBottom.FormationConfiguration = new FormationConfiguration()
            {
                EnemyFiringConfiguration = FormationConfiguration.EnemyFiringConfiguration,
                TargetSpeed = 4f,
            };

            Spawners = new List<FormationFactoryHelpersBase>
            {
                TrianglePathSpacecraftSpawningOnTopAndBottom,
            };

            SetDelays(1f);

            return CreateRuntimeFormation(options, config);
        }

        protected override void OnFormationReady(IEnumerable<Spacecraft> spacecrafts)
        {
            // Filtering by EnemyModel.Carrier leaves the triangle-path escorts at their normal
            // health. The filtered list is materialized with ToList before it goes to
            // IncreaseHealth with 3f.
            IncreaseHealth(spacecrafts.Where(s => s.EnemyConfiguration.Model == EnemyModel.Carrier).ToList(), 3f);
        }
    }
}

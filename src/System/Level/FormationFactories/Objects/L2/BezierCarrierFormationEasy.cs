/*
 * Builds a formation of one carrier enemy that follows a Bezier path from the wide right side,
 * with tripled health and custom carrier spawn settings. All of it runs inside CreateFormation, so
 * each call requests and configures a new carrier before wrapping it in a spawner that releases
 * everything at once.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    class BezierCarrierFormationEasy : FormationFactoryBase<FormationConfiguration>
    {
        public BezierCarrierFormationEasy()
            : base(2)
        {
            Configuration = new FormationConfiguration();
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spacecrafts = new List<Spacecraft>();
            // First() throws if GetEnemies returns no spacecraft, so the requested count of 1 must
            // yield at least one.
            var carrier = GetEnemies(options, EnemyModel.Carrier, EnemySubModel.StaticCarrier, 1).First();
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig;
            carrier.EnemyConfiguration.Path = new BezierPath(SpawningAreas.WideRightSide);
            // Carrier.Count is 3, SpawnIntervalBetweenSpacecrafts 0.25 and SpawningInterval 3 on
            // this carrier's configuration.
            carrier.EnemyConfiguration.Carrier.Count = 3;
            carrier.EnemyConfiguration.Carrier.SpawnIntervalBetweenSpacecrafts = 0.25f;
            carrier.EnemyConfiguration.Carrier.SpawningInterval = 3;
            // MaxHealth and Health are both multiplied, so the ratio stays the same: a carrier
            // built at 100 of 100 ends at 300 of 300.
            carrier.MaxHealth *= 3;
            carrier.Health *= 3;
            spacecrafts.Add(carrier);

            return new SpawnAllAtOnceFormationSpawner(spacecrafts, 0f);
        }
    }
}

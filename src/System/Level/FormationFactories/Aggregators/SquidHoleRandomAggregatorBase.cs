/*
 * Builds a timed sequence of squid rows, each with a gap. Every row comes from one of four
 * direction factories picked at random. Each pass picks a factory, writes speed, range, cone angle
 * and a random gap index into that factory's configuration, and then creates the row. The rows are
 * wrapped in a composite using the configured time between spawns.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using strange.extensions.injector.api;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public abstract class SquidHoleRandomAggregatorBase : FormationFactoryBase<SquidHoleRandomConfig>
    {
        protected SquidHoleRandomAggregatorBase(SquidHoleRandomConfig configuration, int minLevel) : base(minLevel)
        {
            Configuration = configuration;
        }

        [Inject]
        public SquidHoleFromBottomFormation SquidHoleFromBottomFormation { get; set; }

        [Inject]
        public SquidHoleFromRightFormation SquidHoleFromRightFormation { get; set; }

        [Inject]
        public SquidHoleFromTopFormation SquidHoleFromTopFormation { get; set; }

        [Inject]
        public SquidHoleFromLeftFormation SquidHoleFromLeftFormation { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            // The four injected factories go into an array so that Random.Range can index them.
            // The same factory can be picked more than once, and each pick overwrites its previous
            // settings.
            var spawners = new List<IFormationSpawner>();
            var spawnerList = new SquidRowWithHoleFormation[]
            {
                SquidHoleFromBottomFormation, SquidHoleFromRightFormation, SquidHoleFromTopFormation,
                SquidHoleFromLeftFormation
            };

            // Quantity is used both as the number of rows and as the exclusive upper bound for the
            // gap index. With Quantity 0 the loop does not run, and the composite is empty.
            for (int i = 0; i < Configuration.Quantity; i++)
            {
                // The integer overload of Random.Range excludes its maximum, so the index is 0 to
                // 3 and all four directions can be chosen.
                var spawner = spawnerList[Random.Range(0, spawnerList.Length)];
                spawner.Configuration.TargetSpeed = Configuration.Speed;
                spawner.Configuration.Range = 100;
                spawner.Configuration.ConeAngle = 10;
                // Picks a value from 0 to Quantity minus one. For example, with Quantity 5 each
                // row's gap lands at 0 to 4, chosen independently for every row.
                spawner.Configuration.EmptySpot =
                    Random.Range(0, Configuration.Quantity);
                var spawnerInstance = spawner.CreateFormation(options, config);
                spawners.Add(spawnerInstance);
            }

            return new FormationSpawnComposite(Configuration.TimeBetweenSpawns, spawners);
        }
    }
}

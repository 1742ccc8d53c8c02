/*
 * Builds a wave made of the first half of the turrets, a fixed pause, NumberOfVFormations V
 * flights, and then the remaining turrets. Spawners and their gaps are collected in two parallel
 * lists. Unlike the random-side variant, the second loop runs from Quantity / 2 up to Quantity, so
 * an odd Quantity puts its extra turret in the second half. For example, Quantity 5 gives 2 + 3
 * turrets.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.HorizontalLaserTurrets;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public abstract class HorizontalLaserTurretsVFormationAggregatorBase : FormationFactoryBase<HorizontalLaserTurretsVFormationConfiguration>
    {
        protected HorizontalLaserTurretsVFormationAggregatorBase(
            int minLevel,
            HorizontalLaserTurretsVFormationConfiguration configuration) : base(minLevel)
        {
            Configuration = configuration;
        }

        [Inject]
        public TwoTurretsHorizontalAlwaysFiring TurretsHorizontal { get; set; }

        [Inject]
        public VSpacecraftTransientFormation SpacecraftTransientVFormation { get; set; }

        /// <summary>
        /// Trace with Quantity 5, NumberOfVFormations 2, T = TimeBetweenSpawns and V =
        /// TimeBetweenVSpawns. The first loop gives [T, T], and the removal leaves [T]. Adding 5
        /// gives [T, 5], and the V loop gives [T, 5, V, V]. The removal after it leaves [T, 5, V].
        /// The last loop adds 3 turrets, giving [T, 5, V, T, T, T]. The result is 7 spawners with 6
        /// gaps. With Quantity 1 the gaps end as [5, V, T] for 3 spawners.
        /// </summary>
        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spawnersDict = new List<IFormationSpawner>();
            var timeBetweenSpawnersDict = new List<float>();
            for (int i = 0; i < (Configuration.Quantity / 2); i++)
            {
                TurretsHorizontal.Configuration.Speed = Configuration.Speed;
                var formation = TurretsHorizontal.CreateFormation(options, config);
                spawnersDict.Add(formation);
                timeBetweenSpawnersDict.Add(Configuration.TimeBetweenSpawns);
            }

            // This removes the gap after the last first-half turret. A Quantity below 2 leaves the
            // list empty, so there is nothing to remove.
            if (timeBetweenSpawnersDict.Count > 0)
                timeBetweenSpawnersDict.RemoveAt(timeBetweenSpawnersDict.Count - 1); // remove last

            Configuration.EnemyFiringConfiguration = Configuration.VFiringConfiguration;

            if (Configuration.VSpeed != 0f)
            {
                SpacecraftTransientVFormation.Configuration.TargetSpeed = Configuration.VSpeed;
            }

            // Adds a fixed gap of 5 ahead of the V flights, regardless of configuration.
            timeBetweenSpawnersDict.Add(5f);

            for (int j = 0; j < Configuration.NumberOfVFormations; j++)
            {
                var vFormation = SpacecraftTransientVFormation.CreateFormation(options, config);
                timeBetweenSpawnersDict.Add(Configuration.TimeBetweenVSpawns);
                spawnersDict.Add(vFormation);
            }

            // Can never hit an empty list, because the fixed 5 was added above. When
            // NumberOfVFormations is 0, this removes that fixed 5 instead of a V gap.
            timeBetweenSpawnersDict.RemoveAt(timeBetweenSpawnersDict.Count - 1); // remove last

            for (int i = (Configuration.Quantity / 2); i < Configuration.Quantity; i++)
            {
                TurretsHorizontal.Configuration.Speed = Configuration.Speed;
                var formation = TurretsHorizontal.CreateFormation(options, config);
                spawnersDict.Add(formation);
                timeBetweenSpawnersDict.Add(Configuration.TimeBetweenSpawns);
            }

            return new FormationSpawnComposite(
                    timeBetweenSpawnersDict,
                    spawnersDict);
        }
    }
}

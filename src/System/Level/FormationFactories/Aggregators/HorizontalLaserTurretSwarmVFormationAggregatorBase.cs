/*
 * Builds a mixed wave: Quantity / 2 random-side laser turrets, then NumberOfVFormations V flights,
 * then Quantity / 2 more turrets. It returns them as a composite with its own list of gaps.
 * AddRandomLaserTurret mutates the shared injected turret factories before each creation. The V
 * factory's TargetSpeed is changed only when VSpeed is non-zero. Integer division means an odd
 * Quantity yields one turret fewer. For example, Quantity 5 gives 2 + 2 turrets.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.HorizontalLaserTurrets;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public abstract class HorizontalLaserTurretSwarmVFormationAggregatorBase : FormationFactoryBase<HorizontalLaserTurretsVFormationConfiguration>
    {
        protected HorizontalLaserTurretSwarmVFormationAggregatorBase(
            int minLevel,
            HorizontalLaserTurretsVFormationConfiguration configuration)
            : base(minLevel)
        {
            Configuration = configuration;
        }

        [Inject]
        public TwoTurretsHorizontalRandomNegYAlwaysFiring TurretsHorizontalNeg { get; set; }

        [Inject]
        public TwoTurretsHorizontalRandomPosYAlwaysFiring TurretsHorizontalPos { get; set; }

        [Inject]
        public VSpacecraftTransientFormation SpacecraftTransientVFormation { get; set; }

        /// <summary>
        /// Trace with Quantity 5, NumberOfVFormations 2, T = TimeBetweenSpawns and V =
        /// TimeBetweenVSpawns. The first loop adds 2 turrets and the gaps [T, T], and the removal
        /// leaves [T]. The V loop adds 2 spawners, giving [T, V, V], and the line after it appends
        /// T. The last loop adds 2 turrets, giving [T, V, V, T, T, T]. The result is 6 spawners
        /// with 6 gaps. The counts also match when Quantity is below 2: with N flights there are N
        /// spawners and N + 1 gaps.
        /// </summary>
        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spawnersDict = new List<IFormationSpawner>();
            var timeBetweenSpawnersDict = new List<float>();

            for (int i = 0; i < (Configuration.Quantity / 2); i++)
            {
                AddRandomLaserTurret(options, config, spawnersDict);
                timeBetweenSpawnersDict.Add(Configuration.TimeBetweenSpawns);
            }

            // This drops the gap after the last turret before the V flights start. If Quantity is
            // below 2 the list is empty and nothing is removed.
            if (timeBetweenSpawnersDict.Count > 0)
            {
                timeBetweenSpawnersDict.RemoveAt(timeBetweenSpawnersDict.Count - 1); // remove last
            }

            // Overwrites this factory's own EnemyFiringConfiguration with VFiringConfiguration on
            // every call, before the V flights are created.
            Configuration.EnemyFiringConfiguration = Configuration.VFiringConfiguration;

            // When VSpeed is 0, the shared V factory keeps whatever TargetSpeed it already holds.
            if (Configuration.VSpeed != 0f)
            {
                SpacecraftTransientVFormation.Configuration.TargetSpeed = Configuration.VSpeed;
            }

            for (int j = 0; j < Configuration.NumberOfVFormations; j++)
            {
                var vFormation = SpacecraftTransientVFormation.CreateFormation(options, config);
                timeBetweenSpawnersDict.Add(Configuration.TimeBetweenVSpawns);
                spawnersDict.Add(vFormation);
            }

            // This is the gap between the last V flight and the first turret of the second half.
            // It is added even when there are no V flights.
            timeBetweenSpawnersDict.Add(Configuration.TimeBetweenSpawns);

            for (int i = 0; i < (Configuration.Quantity / 2); i++)
            {
                AddRandomLaserTurret(options, config, spawnersDict);
                timeBetweenSpawnersDict.Add(Configuration.TimeBetweenSpawns);
            }

            return new FormationSpawnComposite(
                    timeBetweenSpawnersDict,
                    spawnersDict);
        }

        /// <summary>
        /// Uses the same 0-or-1 random pick as the swarm base. Unlike that class, this one never
        /// sets the turret factories' Speed, so they keep their current speed.
        /// </summary>
        private void AddRandomLaserTurret(
            LevelGenerationOptions options,
            FormationAutoConfigOptions config,
            List<IFormationSpawner> spawners)
        {
            int which = UnityEngine.Random.Range(0, 2);
            if (which == 0)
            {
                TurretsHorizontalNeg.Configuration.StartingPoint = new Vector2[]
                {
                    ScreenHelpers.RandomRightSideNegYSpawnPoint
                };
                spawners.Add(TurretsHorizontalNeg.CreateFormation(options, config));
            }
            else
            {
                TurretsHorizontalPos.Configuration.StartingPoint = new Vector2[]
                {
                    ScreenHelpers.RandomRightSidePosYSpawnPoint
                };
                spawners.Add(TurretsHorizontalPos.CreateFormation(options, config));
            }
        }
    }
}

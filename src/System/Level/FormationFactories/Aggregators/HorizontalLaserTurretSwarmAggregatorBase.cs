/*
 * Builds a swarm of horizontal laser turret formations, picking a random vertical half of the
 * right side for each one, and wraps them in a single composite spawner. Both injected turret
 * factories are shared and mutated. Speed is copied onto both once per call, and StartingPoint is
 * overwritten just before each CreateFormation call that is meant to read it.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.HorizontalLaserTurrets;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.Unity.Helpers;
using strange.extensions.injector.api;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public abstract class HorizontalLaserTurretSwarmAggregatorBase : FormationFactoryBase<HorizontalLaserTurretsConfiguration>
    {
        protected HorizontalLaserTurretSwarmAggregatorBase(
            int minLevel,
            HorizontalLaserTurretsConfiguration configuration) : base(minLevel)
        {
            Configuration = configuration;
        }

        [Inject]
        public TwoTurretsHorizontalRandomNegYAlwaysFiring TurretsHorizontalNeg { get; set; }

        [Inject]
        public TwoTurretsHorizontalRandomPosYAlwaysFiring TurretsHorizontalPos { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Quantity of zero or less skips the loop, so an empty list goes to the composite.
            var spawners = new List<IFormationSpawner>();
            TurretsHorizontalPos.Configuration.Speed = Configuration.Speed;
            TurretsHorizontalNeg.Configuration.Speed = Configuration.Speed;
            for (int i = 0; i < Configuration.Quantity; i++)
            {
                // With int arguments, Random.Range excludes its upper bound, so which is 0 or 1
                // with even odds. A 0 uses a negative-y spawn point on the right side, and a 1
                // uses a positive-y one.
                int which = UnityEngine.Random.Range(0, 2);
                if (which == 0)
                {
                    TurretsHorizontalNeg.Configuration.StartingPoint = new Vector2[]{
                        ScreenHelpers.RandomRightSideNegYSpawnPoint
                    };
                    spawners.Add(TurretsHorizontalNeg.CreateFormation(options, config));
                }
                else
                {
                    TurretsHorizontalPos.Configuration.StartingPoint = new Vector2[]{
                        ScreenHelpers.RandomRightSidePosYSpawnPoint
                    };
                    spawners.Add(TurretsHorizontalPos.CreateFormation(options, config));
                }

            }
            // A single gap, TimeBetweenSpawns, is given for the whole list of spawners.
            return new FormationSpawnComposite(
                Configuration.TimeBetweenSpawns, spawners);
        }
    }
}

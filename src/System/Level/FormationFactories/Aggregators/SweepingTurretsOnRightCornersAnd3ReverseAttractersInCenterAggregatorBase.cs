/*
 * Builds a composite of one center attracter configuration and the sweeping corner turrets,
 * spawned with no delay between them. Before creating either formation, CreateFormation writes
 * fixed settings into the injected factories: one turret pair, and one reversed-force attracter
 * pair with radius 3 and spawn offset (4, 0).
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using strange.extensions.injector.api;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class
        SweepingTurretsOnRightCornersAnd3ReverseAttractersInCenterAggregatorBase :
            FormationFactoryBase<FormationConfiguration>
    {
        protected SweepingTurretsOnRightCornersAnd3ReverseAttractersInCenterAggregatorBase(int minLevel) : base(
            minLevel)
        {
            MinLevel = minLevel;
        }

        [Inject]
        public SweepingTurretsOnRightCorners SweepingTurretsOnRightCorners { get; set; }

        /// <summary>
        /// Set from the constructor argument, the same value that is passed to the base
        /// constructor.
        /// </summary>
        public int MinLevel { get; private set; }

        [Inject]
        public AttracterOnCenterBase AttracterFormation { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            var formationSpawners = new List<IFormationSpawner>();
            // These settings are written onto the injected instances and remain there after the
            // call.
            SweepingTurretsOnRightCorners.NumberOfPairs = 1;
            AttracterFormation.Configuration.ReverseForce = true;
            AttracterFormation.Configuration.NumberOfCompaionPairs = 1;
            AttracterFormation.Configuration.AttractionRadius = 3;
            AttracterFormation.Configuration.OffsetSpawn = new Vector2(4, 0);
            // The attracter is added before the turrets.
            formationSpawners.Add(AttracterFormation.CreateFormation(options, config));
            formationSpawners.Add(SweepingTurretsOnRightCorners.CreateFormation(options, config));
            // A delay of 0 is passed to the composite for both entries.
            return new FormationSpawnComposite(0, formationSpawners);
        }
    }
}

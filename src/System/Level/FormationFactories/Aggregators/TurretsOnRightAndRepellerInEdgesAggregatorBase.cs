/*
 * Combines a right-side turret formation with a top and a bottom attracter pair, all spawned
 * together in a zero-delay composite. A subclass must assign TurretsFormation. CreateFormation
 * then copies the turret type and count from Configuration into it, caps MaxY at 0.4, and gives
 * both attracters reversed force with the same pair count, offset and radius before creating the
 * three formations.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L2;
using Assets.Scripts.System.Level.FormationsSpawner;
using strange.extensions.injector.api;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class
        TurretsOnRightAndRepellerInEdgesAggregatorBase : FormationFactoryBase
            <TurretsOnRightSideAndRepellerInEdgesAggregatorConfiguration>
    {
        /// <summary>
        /// Left null here. It must be assigned, for example in a subclass's PostConstruct, before
        /// CreateFormation runs, because CreateFormation writes to it directly.
        /// </summary>
        protected TurretsOnRightSideBase TurretsFormation;

        protected TurretsOnRightAndRepellerInEdgesAggregatorBase(int minLevel,
            TurretsOnRightSideAndRepellerInEdgesAggregatorConfiguration configuration) : base(minLevel)
        {
            MinLevel = minLevel;
            Configuration = configuration;
        }

        [Inject]
        public AttracterOnBottomBase BottomAttracterFormation { get; set; }

        [Inject]
        public AttracterOnTopBase TopAttracterFormation { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            var spawners = new List<IFormationSpawner>();
            // These values are written onto the turret factory instance and remain set after this
            // call.
            TurretsFormation.Turret = Configuration.Turret;
            TurretsFormation.NumberOfSpacecrafts = Configuration.NumberOfTurrets;
            TurretsFormation.MaxY = 0.4f;

            //top attracter config:

            TopAttracterFormation.Configuration.NumberOfCompaionPairs = Configuration.NumberOfAttracterPairs;
            // Both attracters use ReverseForce and take the same AttracterOffset for spawn and
            // static positions. The only difference between them is the top or bottom placement
            // set in their constructors.
            TopAttracterFormation.Configuration.ReverseForce = true;
            TopAttracterFormation.Configuration.OffsetSpawn = Configuration.AttracterOffset;
            TopAttracterFormation.Configuration.OffsetStatic = Configuration.AttracterOffset;
            TopAttracterFormation.Configuration.AttractionRadius = Configuration.AttracterRadius;

            // bottom attracter config:
            BottomAttracterFormation.Configuration.NumberOfCompaionPairs = Configuration.NumberOfAttracterPairs;
            BottomAttracterFormation.Configuration.ReverseForce = true;
            BottomAttracterFormation.Configuration.OffsetStatic = Configuration.AttracterOffset;
            BottomAttracterFormation.Configuration.OffsetSpawn = Configuration.AttracterOffset;
            BottomAttracterFormation.Configuration.AttractionRadius = Configuration.AttracterRadius;


            // The composite order is bottom attracter, top attracter, then turrets, with a delay
            // of 0.
            spawners.Add(BottomAttracterFormation.CreateFormation(options, config));
            spawners.Add(TopAttracterFormation.CreateFormation(options, config));
            spawners.Add(TurretsFormation.CreateFormation(options, config));


            var composite = new FormationSpawnComposite(0, spawners);
            return composite;
        }
    }
}

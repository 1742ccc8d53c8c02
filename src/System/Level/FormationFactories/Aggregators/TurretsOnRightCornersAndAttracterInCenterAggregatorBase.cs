/*
 * Combines the center attracter with a right-side turret formation that a subclass assigns.
 * CreateFormation sets the turret count from the constructor and a MaxY of 0.8, and then spawns
 * the attracter followed by the turrets in a zero-delay composite.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L2;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using strange.extensions.injector.api;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class TurretsOnRightCornersAndAttracterInCenterAggregatorBase
        : FormationFactoryBase<StaircaseFormationConfiguration>
    {
        /// <summary>
        /// A public field with no default. A subclass must assign it before CreateFormation, which
        /// dereferences it.
        /// </summary>
        public TurretsOnRightSideBase TurretsFormation;
        private readonly int _numberOfTurrets;

        protected TurretsOnRightCornersAndAttracterInCenterAggregatorBase(int minLevel, int numberOfTurrets)
            : base(minLevel)
        {
            MinLevel = minLevel;
            _numberOfTurrets = numberOfTurrets;
        }

        [Inject]
        public AttracterOnCenterBase AttracterFormation { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            var formationSpawners = new List<IFormationSpawner>();
            // These values are written onto the turret factory instance, so they remain after the
            // call.
            TurretsFormation.NumberOfSpacecrafts = _numberOfTurrets;
            TurretsFormation.MaxY = 0.8f;
            formationSpawners.Add(AttracterFormation.CreateFormation(options, config));
            formationSpawners.Add(TurretsFormation.CreateFormation(options, config));
            // The attracter comes first and the turrets second, with a composite delay of 0.
            var composite = new FormationSpawnComposite(0, formationSpawners);
            return composite;
        }
    }
}

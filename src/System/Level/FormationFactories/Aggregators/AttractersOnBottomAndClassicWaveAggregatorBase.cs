/*
 * Attracter-and-wave aggregator that uses the injected AttracterOnBottomBase as its attracter row.
 * The constructor only forwards its arguments to the base.
 */
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class AttractersOnBottomAndClassicWaveAggregatorBase : AttractersInRowAndClassicWaveAggregatorBase
    {
        protected AttractersOnBottomAndClassicWaveAggregatorBase(int minLevel, int numberOfAttracterCompanionPairs, EnemyFiringConfiguration firingConfiguration) : base(minLevel, numberOfAttracterCompanionPairs, firingConfiguration)
        {
        }

        [Inject]
        public AttracterOnBottomBase AttracterOnRowBase { get; set; }

        /// <summary>
        /// Runs after injection and puts the injected formation into AttractersInRowBase, which
        /// CreateFormation reads.
        /// </summary>
        [PostConstruct]
        public void PostConstruct ()
        {
            this.AttractersInRowBase = AttracterOnRowBase;
        }
    }
}

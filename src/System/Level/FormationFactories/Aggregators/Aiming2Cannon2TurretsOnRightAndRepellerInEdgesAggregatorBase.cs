/*
 * Turret-and-repeller aggregator whose turret formation is the injected
 * Aiming2Cannon2TurretsOnRightSideEasy. Its constructor is protected, so only subclasses create
 * it.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class Aiming2Cannon2TurretsOnRightAndRepellerInEdgesAggregatorBase : TurretsOnRightAndRepellerInEdgesAggregatorBase
    {
        protected Aiming2Cannon2TurretsOnRightAndRepellerInEdgesAggregatorBase(int minLevel, TurretsOnRightSideAndRepellerInEdgesAggregatorConfiguration configuration) : base(minLevel, configuration)
        {
        }

        [Inject]
        public Aiming2Cannon2TurretsOnRightSideEasy Aiming2Cannon2TurretsOnRightSideEasy { get; set; }

        /// <summary>
        /// Runs after injection and copies the injected formation into the inherited
        /// TurretsFormation.
        /// </summary>
        [PostConstruct]
        public void PostConstruct()
        {
            this.TurretsFormation = this.Aiming2Cannon2TurretsOnRightSideEasy;
        }
    }
}

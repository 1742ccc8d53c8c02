/*
 * Turret-and-attracter aggregator whose turret formation is the injected
 * Aiming2Cannon2TurretsOnRightSideEasy. Its protected constructor only forwards the level and
 * turret count.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class Aiming2Cannons2TurretsOnRightCornersAndAttracterInCenterAggregatorBase : TurretsOnRightCornersAndAttracterInCenterAggregatorBase
    {
        protected Aiming2Cannons2TurretsOnRightCornersAndAttracterInCenterAggregatorBase(int minLevel, int numberOfTurrets) : base(minLevel, numberOfTurrets)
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

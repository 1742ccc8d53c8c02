/*
 * Makes the turrets-plus-center-attracter aggregator use the medium sweeping two-cannon turret
 * factory. The turret count and layout come from the inherited CreateFormation.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.Model;
using strange.extensions.injector.api;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class
        SweepingTurretsOnRightCornersAndAttracterInCenterAggregatorBase :
            TurretsOnRightCornersAndAttracterInCenterAggregatorBase
    {
        protected SweepingTurretsOnRightCornersAndAttracterInCenterAggregatorBase(int minLevel, int numberOfTurrets)
            : base(minLevel, numberOfTurrets)
        {
        }
        
        [Inject]
        public Sweeping2Cannon3TurretsOnRightSideMedium Sweeping2Cannon3TurretsOnRightSideMedium { get; set; }

        /// <summary>
        /// Runs after injection and assigns the turret source that the base CreateFormation reads.
        /// </summary>
        [PostConstruct]
        public void PostConstruct()
        {
            TurretsFormation = Sweeping2Cannon3TurretsOnRightSideMedium;
        }
    }
}

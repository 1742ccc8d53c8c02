/*
 * Hard variant of the two-cannon, two-turret and attracter aggregator. It is configured only by
 * passing 7 and 5 to the base constructor.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L7
{
    public class Aiming2Cannons2TurretsOnRightCornersAndAttracterInCenterHard :
        Aiming2Cannons2TurretsOnRightCornersAndAttracterInCenterAggregatorBase
    {
        public Aiming2Cannons2TurretsOnRightCornersAndAttracterInCenterHard() : base(7, 5)
        {
        }
    }
}

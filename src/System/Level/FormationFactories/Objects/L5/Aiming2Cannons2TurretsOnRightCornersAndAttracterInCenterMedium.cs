/*
 * Binds the inherited aiming corner-turret and attracter aggregator to level five and passes 4 as
 * the second base-constructor argument. No behaviour is added.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class Aiming2Cannons2TurretsOnRightCornersAndAttracterInCenterMedium
        : Aiming2Cannons2TurretsOnRightCornersAndAttracterInCenterAggregatorBase
    {
        public Aiming2Cannons2TurretsOnRightCornersAndAttracterInCenterMedium() :
            base(Constants.LevelFiveIndex, 4)
        { }
    }
}

/*
 * Binds the inherited corner-turrets and reverse-attracter aggregator to the level-four index. All
 * layout and behaviour come from the base class.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
    public class Sweeping2Cannons2TurretsOnRightCornersAnd3AttractersInCenter
        : SweepingTurretsOnRightCornersAnd3ReverseAttractersInCenterAggregatorBase
    {
        public Sweeping2Cannons2TurretsOnRightCornersAnd3AttractersInCenter() :
            base(Constants.LevelFourIndex)
        { }
    }
}

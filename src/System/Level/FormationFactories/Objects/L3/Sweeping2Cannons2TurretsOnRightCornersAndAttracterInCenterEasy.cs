/*
 * Configures the sweeping-turrets-on-right-corners with center attracter aggregator by passing 3
 * and 2 to its base. No other behaviour is added.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3{
  public class Sweeping2Cannons2TurretsOnRightCornersAndAttracterInCenterEasy : SweepingTurretsOnRightCornersAndAttracterInCenterAggregatorBase
  {
     public Sweeping2Cannons2TurretsOnRightCornersAndAttracterInCenterEasy() : base(3, 2)
       {
       }
    }
}

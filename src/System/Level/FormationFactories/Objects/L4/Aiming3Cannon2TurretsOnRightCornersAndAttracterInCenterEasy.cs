/*
 * Configures the aiming-cannon turrets on right corners with center attracter aggregator by
 * passing 4 and 2 to its base. No other behaviour is added.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
  public class Aiming3Cannon2TurretsOnRightCornersAndAttracterInCenterEasy : Aiming2Cannons2TurretsOnRightCornersAndAttracterInCenterAggregatorBase
  {
    public Aiming3Cannon2TurretsOnRightCornersAndAttracterInCenterEasy() : base(4, 2)
    {
    }
  }
}

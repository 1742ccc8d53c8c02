/*
 * Configures eight horizontal laser turrets spawned 2 seconds apart at speed 2, through
 * HorizontalLaserTurretsAggregatorBase.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
  public class HorizontalLaserTurretsEasy : HorizontalLaserTurretsAggregatorBase
  {

    public HorizontalLaserTurretsEasy()
      : base(4, new HorizontalLaserTurretsConfiguration
      {
        Quantity = 8,
        TimeBetweenSpawns = 2f,
        Speed = 2f
      })
    {
    }
  }
}

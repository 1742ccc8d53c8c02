/*
 * Configures the lightning-ball bomber with lasers on top, giving the bomber single shots with a
 * FirePeriod of 1.0.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class LasersOnTopWhileLightningBallBomberEasy : LightningBallBomberWithLaserOnTopFormationBase
  {
    public LasersOnTopWhileLightningBallBomberEasy()
      : base(3, 1,
        new EnemyFiringConfiguration
        {
          FirePeriod = (Interval)1.0f,
          FireSingle = true
        })
    {
    }
  }
}

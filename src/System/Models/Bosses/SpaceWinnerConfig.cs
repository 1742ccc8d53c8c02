/*
 * Difficulty presets for the SpaceWinner boss. A base class holds the tuning values, and five
 * subclasses fill them with fixed numbers. Health rises from very easy to very hard, and the part
 * count never falls.
 */
using Assets.Scripts.System.Common;

namespace Assets.Scripts.System.Models.Bosses
{
  public class SpaceWinnerConfig
  {
    /// <summary>
    /// Several presets pass the larger number first, as in SpeedInterval (7, 4) and
    /// HeadTorqueInterval (180, 45), so code reading these intervals cannot assume the first value
    /// is the smaller.
    /// </summary>
    public Interval FireRateInterval { get; set; }
    public Interval HeadTorqueInterval { get; set; }
    public Interval SpeedInterval { get; set; }
    public float Health { get; set; }
    public int TotalParts { get; set; }
  }

  public class SpaceWinnerVeryEasyConfig : SpaceWinnerConfig
  {
    public SpaceWinnerVeryEasyConfig()
    {
      FireRateInterval = new Interval(2, 3);
      HeadTorqueInterval = new Interval(180, 45);
      SpeedInterval = new Interval(7, 4);
      Health = 1500;
      TotalParts = 15;
    }
  }

  public class SpaceWinnerEasyConfig : SpaceWinnerConfig
  {
    public SpaceWinnerEasyConfig()
    {
      // Differs from the very easy preset only in health, which doubles from 1500 to 3000.
      FireRateInterval = new Interval(2, 3);
      HeadTorqueInterval = new Interval(180, 45);
      SpeedInterval = new Interval(7, 4);
      Health = 3000;
      TotalParts = 15;
    }
  }

  public class SpaceWinnerMediumConfig : SpaceWinnerConfig
  {
    public SpaceWinnerMediumConfig()
    {
      FireRateInterval = new Interval(1.75f, 2.75f);
      HeadTorqueInterval = new Interval(180, 45);
      SpeedInterval = new Interval(7.25f, 4.5f);
      Health = 6000;
      TotalParts = 20;
    }
  }

  public class SpaceWinnerHardConfig : SpaceWinnerConfig
  {
    public SpaceWinnerHardConfig()
    {
      FireRateInterval = new Interval(1.75f, 2.75f);
      HeadTorqueInterval = new Interval(180, 70);
      SpeedInterval = new Interval(7.25f, 4.5f);
      Health = 16000;
      TotalParts = 25;
    }
  }


  public class SpaceWinnerVeryHardConfig : SpaceWinnerConfig
  {
    public SpaceWinnerVeryHardConfig()
    {
      // Very hard raises the fire-rate values to 2.75–3.75, while medium and hard share 1.75–2.75.
      FireRateInterval = new Interval(2.75f, 3.75f);
      HeadTorqueInterval = new Interval(180, 90);
      SpeedInterval = new Interval(7.5f, 5f);
      Health = 35500;
      TotalParts = 34;
    }
  }
}

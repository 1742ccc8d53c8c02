/*
 * Configures the attracters-on-center with classic wave aggregator, passing 4, 0 and the level-two
 * firing setup to the base.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
  public class AttractersOnCenterAndClassicWaveEasy : AttractersOnCenterAndClassicWaveAggregatorBase
  {

    public AttractersOnCenterAndClassicWaveEasy()
      : base(4, 0, FormationConfiguration.LevelTwoFiringConfig)
    {
        
    }

  }
}

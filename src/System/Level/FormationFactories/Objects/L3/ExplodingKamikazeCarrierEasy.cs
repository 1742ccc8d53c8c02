/*
 * Configures an exploding kamikaze carrier with ten kamikazes, using a wide right and a wide left
 * spawning area, through KamikazeExplodingCarrierBase.
 */
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class ExplodingKamikazeCarrierEasy : KamikazeExplodingCarrierBase
  {
    public ExplodingKamikazeCarrierEasy()
      : base(3,
        new KamikazeCarrierConfig
        {
          NumberOfKamikazesInCarrier = 10,
          SpawningArea = new[]
          {
            SpawningAreas.WideRightSide,
            SpawningAreas.WideLeftSide
          }
        })
    {
      // This runs after the base constructor, so it overwrites whatever firing setup the base
      // placed in Configuration. It also depends on the base having created Configuration.
      Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelThreeFiringConfig;
    }
  }
}

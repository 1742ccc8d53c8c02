/*
 * Configures an exploding kamikaze carrier with eight kamikazes from the lower-right, lower-left
 * and wide upper areas, through KamikazeExplodingCarrierBase.
 */
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
  public class ExplodingKamikazeCarrierMedium : KamikazeExplodingCarrierBase
  {
    public ExplodingKamikazeCarrierMedium()
      : base(4, new KamikazeCarrierConfig
      {
        NumberOfKamikazesInCarrier = 8,
        SpawningArea = new[]
        {
          SpawningAreas.LowerRightSide,
          SpawningAreas.LowerLeftSide,
          SpawningAreas.WideUpperSide
        }
      })
    {
      // This is assigned after the base constructor runs, so it replaces any firing setup the base
      // gave Configuration. It needs Configuration to exist already.
      Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig;
    }
  }
}

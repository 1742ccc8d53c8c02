/*
 * Sets up repeating kamikaze groups aimed from the right, lower-left, upper and wide sides, with a
 * speed of 5.5, through RepeatingKamikazesBase.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class KamikazeFromFrontTrapFormation : RepeatingKamikazesBase {

    public KamikazeFromFrontTrapFormation()
      : base(3, new RepeatingKamikazesConfig {
        InitialDelay = 0f,
        GroupSpawnDelay = new [] { .7f,2f,0f, 2f, 4f },
        KamikazeSpawnDelay= new [] { .02f, .02f,.1f,.1f,.1f,.25f },
        KamikazesInGroup = new [] { 6, 6, 4,4,5,4},
        SpawningArea = new [] { 
          SpawningAreas.RightLowerSide, SpawningAreas.LowerLeftSide , 
          SpawningAreas.RightUpperSide, SpawningAreas.UpperRightSide,
          SpawningAreas.WideLeftSide, SpawningAreas.WideRightSide},
        KamikazeSpeed = 5.5f
      })
    { }
  }
}

/*
 * Sends repeating kamikaze pairs, then triples, from the right, left, upper and lower sides at
 * speed 7, through RepeatingKamikazesBase.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L3
{
  public class OnlyKamikazesFromAllSidesFormation : RepeatingKamikazesBase
  {
    public OnlyKamikazesFromAllSidesFormation()
      : base(3, new RepeatingKamikazesConfig {
        InitialDelay = 0f,
        GroupSpawnDelay = new [] { .6f,.6f,.6f,4f, .6f,.6f,.6f,6f,.1f,.1f,.1f},
        KamikazeSpawnDelay= new [] { .6f,.6f,.6f,.6f, .6f,.6f,.6f,.6f, .25f,.25f,.25f,.25f },
        KamikazesInGroup = new [] { 2,2,2,2, 2,2,2,2, 3,3,3,3},
        SpawningArea = new [] { 
          SpawningAreas.RightSide, SpawningAreas.LeftSide , 
          SpawningAreas.WideUpperSide, SpawningAreas.WideLowerSide,
          SpawningAreas.RightSide, SpawningAreas.LeftSide ,
          SpawningAreas.WideUpperSide,SpawningAreas.WideLowerSide,        
          SpawningAreas.RightSide, SpawningAreas.LeftSide ,           
          SpawningAreas.WideUpperSide,SpawningAreas.WideLowerSide},
        KamikazeSpeed = 7f
      })
    { }
  }
}

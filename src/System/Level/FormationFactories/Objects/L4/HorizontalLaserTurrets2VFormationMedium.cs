/*
 * Configures horizontal laser turrets plus one V formation: four turrets at speed 2 with 2-second
 * spacing, and the V using level-one firing at speed 2.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
  public class HorizontalLaserTurrets2VFormationMedium : HorizontalLaserTurretsVFormationAggregatorBase
  {
    public HorizontalLaserTurrets2VFormationMedium()
      : base(4, new HorizontalLaserTurretsVFormationConfiguration
      {
        Quantity = 4,
        TimeBetweenSpawns = 2f,
        TimeBetweenVSpawns = 2f,
        Speed = 2f,
        NumberOfVFormations = 1,
        VFiringConfiguration = FormationConfiguration.LevelOneFiringConfig,
        VSpeed = 2f
      })
    {
    }
  }
}

/*
 * The Homunculus boss, whose head parts pass their damage on to its Health. Stage thresholds are
 * computed cumulatively from stage sizes, as fractions of the current Health. CalculateStages must
 * run after Health is set and before UpdateStage or GetTotalLifeForStage are used.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Models.Bosses
{
  public class Homunculus : Spacecraft.Spacecraft
  {
    public int CurrentStage {get;set;}
    public List<HomunculusPart> Heads { get; set; }

    private float[] HealthStages { get; set; }

    public void CalculateStages(params float[] healthStages)
    {
      HealthStages = new float[healthStages.Length];
      var totalSize = 0f;
      for (var i = 0; i < healthStages.Length; i++)
      {
        var size = healthStages[i];
        HealthStages[i] = Health - Health * (size + totalSize);
        totalSize += size;
      }
    }

    public float GetTotalLifeForStage(int stage)
    {
      // Returns how much current health lies above a stage's threshold. For example, Health 1000
      // with threshold 750 gives 250. It uses the current Health, so the result shrinks as damage
      // is taken.
      return Health - HealthStages[stage];
    }

    public void UpdateStage()
    {
      if (CurrentStage == HealthStages.Length - 1)
        return;
      for (var i = CurrentStage; i < HealthStages.Length; i++)
      {
        if(Health > HealthStages[i])
          break;
        CurrentStage++;
        return;
      }
    }
  }
}

/*
 * Base class for bosses whose behavior changes with health stages. SetStages sets health, turns
 * stage sizes (fractions of health) into absolute health thresholds, and subscribes to property
 * changes. Each health change advances at most one stage and raises a StageChange notification
 * when the stage moves. Once health reaches zero the handler unsubscribes.
 */
using System.ComponentModel;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Models.Bosses
{
  public abstract class HealthStageBoss : Spacecraft.Spacecraft
  {
    public const string StageChange = "StageChange";
    public float[] HealthStages { get; set; }
    public int CurrentStage { get; protected set; }

    protected void SetStages(float health, float[] stages)
    {
      SpacecraftHelpers.SetHealth(this, health);
      HealthStages = new float[stages.Length];
      var totalSize = 0f;
      for (var i = 0; i < stages.Length; i++)
      {
        var size = stages[i];
        // Thresholds are cumulative. Health 1000 with stages {0.25, 0.25} gives thresholds 750 and
        // 500.
        HealthStages[i] = Health - Health * (size + totalSize);
        totalSize += size;
      }

      PropertyChanged += HealthStageBoss_PropertyChanged;
    }

    private void HealthStageBoss_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Only health changes matter here. On the change that reaches zero, the handler unsubscribes
      // but still updates the stage one last time.
      if (e.PropertyName != HealthPropertyName)
        return;
      if (Health <= 0)
        PropertyChanged -= HealthStageBoss_PropertyChanged;
      var previousStage = CurrentStage;
      UpdateStage();
      if (CurrentStage != previousStage)
        RaisePropertyChanged(StageChange);
    }

    public void UpdateStage()
    {
      // Leaving stage i needs health at or below HealthStages[i]. Once the last index is reached
      // the stage never changes again.
      if (CurrentStage == HealthStages.Length - 1)
        return;
      for (var i = CurrentStage; i < HealthStages.Length; i++)
      {
        if (Health > HealthStages[i])
          break;
        CurrentStage++;
        return;
      }
    }
  }
}

/*
 * The Bally boss, whose health, stage thresholds and speed come from BallyBossData.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.Bosses;

namespace Assets.Scripts.System.Models.Bosses
{
  public class Bally : HealthStageBoss
  {
    public Bally()
    {
      const string name = "Bally";
      DisplayName = name;
      Name = name;
    }

    public BallyBossData Data { get; set; }

    /// <summary>
    /// Health and stages are set from the data first, then speed, and the data object is kept for
    /// later lookup.
    /// </summary>
    public void SetData(BallyBossData data)
    {
      SetStages(data.Health, data.Stages);
      Speed = data.Speed;
      Data = data;
    }
  }
}

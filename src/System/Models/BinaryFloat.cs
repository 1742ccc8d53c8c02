/*
 * Holds a negative and a positive value and returns one of them by comparing inputs against
 * thresholds.
 */
namespace Assets.Scripts.System.Models
{
  public class BinaryFloat
  {

    public float Negative { get; set; }
    public float Positive { get; set; }

    /// <summary>
    /// The first comparison decides unless value equals threshold exactly. In that case the second
    /// pair breaks the tie, and equality there gives Positive.
    /// </summary>
    public float GetValueByThresholdAndTiebreaker(float threshold, float value, float threshold2, float value2)
    {
      if (value < threshold)
        return Negative;
      if (value > threshold)
        return Positive;

      if (value2 < threshold2)
        return Negative;
      return Positive;
    }
  }
}

/*
 * Describes a circular arc by its center point, radius and angle interval.
 */
using UnityEngine;

namespace Assets.Scripts.System.Models
{
  public class Arch
  {
    public Vector2 Center { get; set; }
    public Interval AnglesInterval { get; set; }
    public float Radius { get; set; }
  }
}

/*
 * Formation settings with arrays of starting points and rotations, alongside a single speed and
 * laser damage value; no behaviour is defined here.
 */
namespace Assets.Scripts.System.Level.Model
{
    using UnityEngine;

    public class DoubleTransientLaserConfiguration: FormationConfiguration
    {
        public Vector2[] StartingPoint { get; set; }
        public int[] Rotations { get; set; }
        public float Speed { get; set; }
        public float LaserDamage { get; set; }
    }
}

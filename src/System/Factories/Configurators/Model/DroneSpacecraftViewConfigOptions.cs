/*
 * Options for a drone spacecraft: the transform it targets, whether it absorbs projectiles, an
 * offset vector, its firing configuration and a healing multiplier.
 */
using Assets.Scripts.System.Modules.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class DroneSpacecraftViewConfigOptions : SpacecraftViewConfigOptions
    {
        public Transform Target { get; set; }

        public bool AbsorbsProjectiles { get; set; }

        public Vector2 RelativePosition { get; set; }
        public DroneFiringConfiguration DroneFiringConfiguration { get; set; }
        public int HealingMultiplier { get; set; }
    }
}

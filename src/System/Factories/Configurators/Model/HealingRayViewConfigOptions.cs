/*
 * Options giving a healing ray its parent transform; Name is a constant string, not a per-instance
 * value.
 */
using Assets.Scripts.System.Factories;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class HealingRayViewConfigOptions : GameObjectConfigurationOptions
    {
        public const string Name = "HealingRay";
        public Transform Parent { get; set; }
    }
}

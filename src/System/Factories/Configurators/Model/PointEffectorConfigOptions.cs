/*
 * Options for a 2D point effector: force magnitude, Unity's force mode, affected layers as an int,
 * and radius.
 */
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class PointEffectorConfigOptions : GameObjectConfigurationOptions
    {
        public float ForceMagnitude { get; set; }
        public EffectorForceMode2D ForceMode { get; set; }
        public int EffectLayers { get; set; }
        public float Radius { get; set; }
    }
}

/*
 * Shield options with one shared Default instance.
 */
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class ShieldViewConfigOptions : GameObjectConfigurationOptions
    {
        /// <summary>
        /// This single static instance serves all callers, and its properties are settable, so
        /// changing one changes the default everywhere. The Color32 becomes a Color by dividing
        /// each byte by 255, so an alpha of 255 becomes 1.
        /// </summary>
        public static readonly ShieldViewConfigOptions Default = new ShieldViewConfigOptions
        {
            Radius = .5f,
            AnimateShield = true,
            AnimationTime = 500f,
            ShieldColor = new Color32(23, 119, 214, 255)
        };
        
        public float Radius { get; set; }
        public Color ShieldColor { get; set; }
        public bool AnimateShield { get; set; }
        public float AnimationTime { get; set; }
    }
}

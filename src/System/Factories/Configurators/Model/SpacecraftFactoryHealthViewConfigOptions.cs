/*
 * UI options for a health display: spacecraft name, position and the number of kills needed.
 */
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class SpacecraftFactoryHealthViewConfigOptions : UiGameObjectConfigurationOptions
    {
        public string SpacecraftName { get; set; }
        public Vector3 Position { get; set; }
        public int NeededKills { get; set; }
    }
}

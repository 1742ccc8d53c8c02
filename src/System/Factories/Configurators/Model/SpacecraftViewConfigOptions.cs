/*
 * Base options for spacecraft views, holding the spacecraft model that the configurators read.
 */
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class SpacecraftViewConfigOptions : GameObjectConfigurationOptions
    {
        public Spacecraft Spacecraft { get; set; }
    }
}

/*
 * Options wrapping a Radar configuration; RadarName equals the string that the mine and missile
 * configurators pass as Name.
 */
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class RadarViewConfigOptions : GameObjectConfigurationOptions
    {
        public const string RadarName = "Radar";
        public Radar Radar { get; set; }
    }
}

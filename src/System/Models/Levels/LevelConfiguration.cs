/*
 * Bundles a level's player spacecraft, components, wave configuration and details as settable
 * properties. None is initialised, so each starts null.
 */
namespace Assets.Scripts.System.Models.Levels
{
    using global::System.Collections.Generic;
    using Level.Model;

    public class LevelConfiguration
    {
        public LevelConfiguration()
        {
        }

        public Spacecraft.Spacecraft PlayerSpacecraft { get; set; }
        public List<ILevelComponent> Components { get; set; }
        public WaveConfiguration WaveConfiguration { get; set; }
        public LevelDetails LevelDetails { get; set; }
    }
}

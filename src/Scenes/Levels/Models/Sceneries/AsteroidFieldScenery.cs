/*
 * Asteroid field scenery that sets only a background path. Its other paths stay null, so those
 * loads return empty lists.
 */
namespace Assets.Scripts.Scenes.Levels.Models.Sceneries
{
    public class AsteroidFieldScenery : Scenery
    {
        public AsteroidFieldScenery()
        {
            BackgroundsPath = "Sceneries/AsteroidField/Backgrounds/";
        }
    }
}

/*
 * Projectile options plus a projectile count, a spawner pattern name and a separate player view.
 */
using Assets.Scripts.Scenes.Levels.Views;

namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class SpawnerGrenadeViewConfigOptions : ProjectileViewConfigOptions
    {
        public int ProjectilesCount { get; set; }
        public string SpawnerPattern { get; set; }
        public SpacecraftView Player { get; set; }
    }
}

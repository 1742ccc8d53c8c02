/*
 * Options naming the explosion type as a string.
 */
namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class ProjectileExplosionConfigOptions : GameObjectConfigurationOptions
    {
        public string ExplosionType { get; set; }
    }
}

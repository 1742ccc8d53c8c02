/*
 * Options holding a single damage-per-second value for a projectile.
 */
namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class DamageOverTimeProjectileConfigOptions : GameObjectConfigurationOptions
    {
        public float DamagePerSecond { get; set; }
    }
}

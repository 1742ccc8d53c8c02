/*
 * Projectile options with no extra fields; only the type differs from its base.
 */
namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class CannonViewConfigOptions : ProjectileViewConfigOptions
    {
    }
}

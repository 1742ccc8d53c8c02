/*
 * An options type with no fields; it carries no settings beyond its type.
 */
namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class DashingFxViewConfigOptions : GameObjectConfigurationOptions
    {
    }
}

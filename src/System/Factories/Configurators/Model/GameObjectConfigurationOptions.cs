/*
 * An empty abstract base that option types must derive from to be used as T by configurators.
 */
namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public abstract class GameObjectConfigurationOptions
    {
    }
}

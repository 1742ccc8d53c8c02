/*
 * Enemy spacecraft options with no extra fields; only the type differs.
 */
namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class BallyViewConfigOptions : EnemySpacecraftViewConfigOptions
    {
    }
}

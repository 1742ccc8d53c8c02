/*
 * Spacecraft options with no extra fields; only the type differs.
 */
namespace Assets.Scripts.System.Factories.Configurators.Model
{
    public class PlayerSpacecraftViewConfigOptions : SpacecraftViewConfigOptions
    {
    }
}

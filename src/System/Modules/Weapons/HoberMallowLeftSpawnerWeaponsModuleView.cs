/*
 * Left-side HoberMallow spawner that adds nothing to the generic spawner's one-shot firing.
 */
namespace Assets.Scripts.System.Modules.Weapons
{
    public class HoberMallowLeftSpawnerWeaponsModuleView : HoberMallowGenericSpawnerWeaponsModuleView
    {
    }
}

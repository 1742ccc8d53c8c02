/*
 * Enemy weapons module adding nothing; boss weapon modules derive from it.
 */
namespace Assets.Scripts.System.Modules.Weapons
{
    
    public class BossWeaponModuleView : EnemyWeaponsModuleView
    {

    }
}

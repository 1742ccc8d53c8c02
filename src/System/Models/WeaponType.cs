/*
 * Base weapon categories, from Cannon at zero to Mine.
 */
namespace Assets.Scripts.System.Models
{
    public enum WeaponType
    {
        Cannon, Missile, Grenade, SpawnerGrenade, Laser, Mine
    }
}

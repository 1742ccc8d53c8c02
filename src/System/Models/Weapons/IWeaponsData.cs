/*
 * Weapon lookup by name, returning either a new Weapon or its raw damage as an int.
 */
namespace Assets.Scripts.System.Models.Weapons
{
    public interface IWeaponsData
    {
        Weapon GetNewWeapon(string weapon);
        int GetRawDamage(string weapon);
    }
}

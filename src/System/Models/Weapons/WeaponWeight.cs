/*
 * Weapon weight classes, from None at zero up to SuperHeavy.
 */
namespace Assets.Scripts.System.Models.Weapons
{
    public enum WeaponWeight
    {
        None, Light, Medium, Heavy, SuperHeavy
    }
}

/*
 * Weapon variant modifiers, with None at zero.
 */
namespace Assets.Scripts.System.Models
{
    public enum WeaponSubType { None, Proximity, Contact, Homing, Torpedo, Rocket, Shotgun, Wonky, Vomit, Flame, Nitro, Ball, Loose };
}

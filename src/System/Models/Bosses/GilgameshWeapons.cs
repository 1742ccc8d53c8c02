/*
 * Weapon names for the Gilgamesh boss: sword, axe, kairiken and laser.
 */
namespace Assets.Scripts.System.Models.Bosses
{
    public enum GilgameshWeapons
    {
        GilgameshSword1, GilgameshAxe, GilgameshKairiken, GilgameshLaser
    }
}

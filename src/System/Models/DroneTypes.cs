/*
 * Drone type names as strings; the Attacking and Healing values end in "Drone", while Shield and
 * Homing do not.
 */
namespace Assets.Scripts.System.Models
{
    public static class DroneTypes
    {
        public const string Attacking = "Attacking Drone";
        public const string Healing = "Healing Drone";
        public const string Shield = "Shield";
        public const string Homing = "Homing";
    }
}

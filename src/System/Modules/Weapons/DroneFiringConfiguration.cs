/*
 * Seconds a drone spends firing and idle in each cycle.
 */
namespace Assets.Scripts.System.Modules.Weapons
{
    public class DroneFiringConfiguration
    {
        public float TimeFiring { get; set; }

        public float TimeIdle { get; set; }
    }
}

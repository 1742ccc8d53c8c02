/*
 * Two extensions of HorizontalLaserTurretsConfiguration: one adds a separate squid firing
 * configuration, the other adds a V-formation count, time between V spawns, V firing configuration
 * and V speed.
 */
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.Model
{
    public class SquidProtectingFactoryConfiguration : HorizontalLaserTurretsConfiguration
    {
        public EnemyFiringConfiguration SquidFiringConfiguration { get; set; }
    }

    public class HorizontalLaserTurretsVFormationConfiguration : HorizontalLaserTurretsConfiguration
    {
        public int NumberOfVFormations { get; set; }
        public float TimeBetweenVSpawns { get; set; }
        public EnemyFiringConfiguration VFiringConfiguration { get; set; }
        public float VSpeed { get; set; }
    }
}

/*
 * Plain settings for the squid-spawner mother base: the count and speed written to each squid-hole
 * factory, the delay passed to SetDelays, and the firing configuration copied at construction.
 */
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class SquidsInMotherFormationConfig
    {
        public int Quantity { get; set; }
        public float SpawnDelay { get; set; }
        public EnemyFiringConfiguration EnemyFiringConfiguration { get; set; }
        public float Speed { get; set; }
    }
}

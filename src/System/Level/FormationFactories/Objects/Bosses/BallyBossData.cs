/*
 * Plain data holder for a boss's tuning: firing configurations for four stages, a stage-four
 * interval, health, speed and a Stages array. It has no logic, so each property keeps its default
 * until something sets it.
 */
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Bosses
{
    public class BallyBossData
    {
        public BallyBossData()
        {
        }

        public EnemyFiringConfiguration S1FiringConfiguration { get; set; }
        public EnemyFiringConfiguration S2FiringConfiguration { get; set; }
        public EnemyFiringConfiguration S3FiringConfiguration { get; set; }
        public EnemyFiringConfiguration S4FiringConfiguration { get; set; }
        public int Stage4Interval { get; set; }
        public int Health { get; set; }
        public float[] Stages { get; set; }
        public float Speed { get; set; }
    }
}

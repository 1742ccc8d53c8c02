/*
 * Sets up the easy horizontal laser-turret swarm. It passes 5 and a fixed configuration to the
 * shared base: 20 turrets, a TimeBetweenSpawns of 1 and a speed of 2.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class HorizontalRandomLaserTurretsEasy : HorizontalLaserTurretSwarmAggregatorBase
    {
        public HorizontalRandomLaserTurretsEasy() : base(5, new HorizontalLaserTurretsConfiguration
        {
            Quantity = 20,
            TimeBetweenSpawns = 1f,
            Speed = 2f
        })
        {
        }
    }
}

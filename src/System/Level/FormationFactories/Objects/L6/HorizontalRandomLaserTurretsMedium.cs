/*
 * Medium horizontal laser-turret swarm. The easy variant uses 20 turrets, 1 apart, at speed 2;
 * this one uses 26 turrets, 0.8 apart, at speed 2.75.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6
{
    public class HorizontalRandomLaserTurretsMedium : HorizontalLaserTurretSwarmAggregatorBase
    {
        public HorizontalRandomLaserTurretsMedium() : base(6, new HorizontalLaserTurretsConfiguration
        {
            Quantity = 26,
            TimeBetweenSpawns = 0.8f,
            Speed = 2.75f
        })
        {
        }
    }
}

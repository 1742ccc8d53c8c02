/*
 * Hard random horizontal laser turrets, all passed to the base aggregator: 36 turrets at speed
 * 3.5. With 0.6 between spawns, the 35 gaps put 21 between the first and last turret.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L7
{
    public class HorizontalRandomLaserTurretsHard : HorizontalLaserTurretSwarmAggregatorBase
    {
        public HorizontalRandomLaserTurretsHard()
            : base(7, new HorizontalLaserTurretsConfiguration()
            {
                Quantity = 36,
                TimeBetweenSpawns = 0.6f,
                Speed = 3.5f,
            })
        {
        }
    }
}

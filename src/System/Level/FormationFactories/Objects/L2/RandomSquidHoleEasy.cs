/*
 * Configures a random squid-hole aggregator with six squids at speed 1.8, TimeBetweenSpawns 6,
 * passing the configuration before the number 2.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class RandomSquidHoleEasy : SquidHoleRandomAggregatorBase
    {
        public RandomSquidHoleEasy()
            : base(new SquidHoleRandomConfig
                {
                    TimeBetweenSpawns = 6f,
                    Quantity = 6, 
                    Speed = 1.8f,
                }, 2)
        {
        }
    }
}

/*
 * Settings for the random squid-hole aggregator: the number of rows, which also bounds the gap
 * index, the delay handed to the composite, and the target speed written to every row.
 */
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class SquidHoleRandomConfig: FormationConfiguration
    {
        public int Quantity { get; set; }
        public float TimeBetweenSpawns { get; set; }
        public float Speed { get; set; }
    }
}

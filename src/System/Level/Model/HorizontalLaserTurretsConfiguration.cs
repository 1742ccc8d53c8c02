/*
 * Formation settings adding a quantity, a time between spawns and a speed to the base
 * configuration.
 */
namespace Assets.Scripts.System.Level.Model
{
    public class HorizontalLaserTurretsConfiguration: FormationConfiguration
    {
        public int Quantity { get; set; }
        public float TimeBetweenSpawns { get; set; }
        public float Speed { get; set; }
    }
}

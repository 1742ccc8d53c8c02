/*
 * Groups two appearance/action counters, one for perks and one for consumables; both are created
 * in the constructor and can be replaced through their setters.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
namespace Assets.Scripts.System.Slam.Model
{
    public class FeatureMetrics
    {
        public FeatureMetrics()
        {
            PerksCounter = new ObjectAppearanceActionEventCounter();
            ConsumableCounter = new ObjectAppearanceActionEventCounter();
        }

        public ObjectAppearanceActionEventCounter PerksCounter { get; set; }

        public ObjectAppearanceActionEventCounter ConsumableCounter { get; set; }
    }
}

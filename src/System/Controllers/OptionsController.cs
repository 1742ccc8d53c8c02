/*
 * Resets the stored metrics in one of two ways, then saves and runs game initialization again.
 */
using Assets.Scripts.Scenes.Components.MainData.Commands;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Controllers
{
    public class OptionsController
    {
        [Inject]
        public MetricsController MetricsController { get; set; }
        [Inject]
        public StellarNetController StellarNetController { get; set; }
        [Inject]
        public GameInitializer GameInitializer { get; set; }

        public void PartialReset()
        {
            MetricsController.Metrics.PartialReset();
            Reinit();
        }

        public void FullReset()
        {
            // A full reset keeps the options data across the new empty database.
            var opts = MetricsController.Metrics.OptionsData;
            MetricsController.Metrics = new MetricDatabase();
            MetricsController.Metrics.OptionsData = opts;
            Reinit();
        }

        public void Reinit()
        {
            // The parameterless Save also ends the analytics session before writing.
            MetricsController.Save();
            GameInitializer.Init();
        }
    }
}

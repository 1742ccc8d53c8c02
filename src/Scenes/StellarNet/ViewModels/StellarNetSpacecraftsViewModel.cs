/*
 * Builds the Spacecrafts list, one SpacecraftInfo per playable spacecraft, by joining each
 * spacecraft's names and playable flag with the player metrics stored under its Name.
 */
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.Scenes.StellarNet.ViewModels
{
    public class StellarNetSpacecraftsViewModel : ObservableObject
    {
        [Inject]
        public SpacecraftController SpacecraftController { get; set; }

        [Inject]
        public StellarNetController StellarNetController { get; set; }

        [Inject]
        public MetricsController MetricsController { get; set; }

        public List<SpacecraftInfo> Spacecrafts { get; private set; }

        public void InitializeSpacecraftsInfo()
        {
            // Each call replaces the list, so a view that already holds the old reference keeps
            // showing the old entries.
            Spacecrafts = new List<SpacecraftInfo>();
            var playableSpacecrafts = SpacecraftController.GetPlayableSpacecrafts();

            PlayerSpacecraftsMetrics metric = MetricsController.Metrics.PlayerMetrics.SpacecraftRelatedMetrics;
            foreach (var spacecraft in playableSpacecrafts)
            {
                PlayerSpacecraftMetric spacecraftMetric = metric.Get(spacecraft.Name);

                // IsUnlocked is the inverse of NotPlayable, and the progress view model counts it
                // for the spacecraft fraction.
                SpacecraftInfo spacecraftInfo = new SpacecraftInfo
                {
                    Id = spacecraft.Name,
                    Name = spacecraft.DisplayName,
                    IsUnlocked = !spacecraft.NotPlayable
                    
                };

                // When no metrics are stored under this Name, FlightTime and Runs keep their
                // default values.
                if (spacecraftMetric != null)
                {
                    spacecraftInfo.FlightTime = spacecraftMetric.PlayedTime;
                    spacecraftInfo.Runs = spacecraftMetric.Runs;
                }

                Spacecrafts.Add(spacecraftInfo);
            }
        }
    }
}

/*
 * Fills the overview panel once, in Start, with the Overall progress fraction and the run, death,
 * kill and play-time figures from the overview view model.
 */
using Assets.Scripts.Scenes.StellarNet.Controls;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.Scenes.StellarNet.ViewModels;

namespace Assets.Scripts.Scenes.StellarNet.Views
{
    class OverviewListItemTemplate : StellarNetItem
    {
        [Inject]
        public StellarNetOverviewViewModel StellarNetOverviewViewModel { get; set; }
        [Inject]
        public StellarNetProgressViewModel NetProgressViewModel { get; set; }

        public UnityEngine.UI.Text Runs;
        public UnityEngine.UI.Text RunsCompleted;
        public UnityEngine.UI.Text Deaths;
        public UnityEngine.UI.Text TimeInGame;
        public UnityEngine.UI.Text Kills;

        protected override void Start()
        {
            base.Start();
            // Overall is the mean of the five category fractions from CalculateProgress, so that
            // method must run before Start.
            CompletedPercentage.UpdateValue(NetProgressViewModel.Overall);
            Runs.text = StellarNetOverviewViewModel.Runs.ToString();
            RunsCompleted.text = StellarNetOverviewViewModel.RunsCompleted.ToString();
            Deaths.text = StellarNetOverviewViewModel.Deaths.ToString();
            // TimeInGame is already a string, so it is assigned without conversion.
            TimeInGame.text = StellarNetOverviewViewModel.TimeInGame;
            Kills.text = StellarNetOverviewViewModel.Kills.ToString();
        }
    }
}

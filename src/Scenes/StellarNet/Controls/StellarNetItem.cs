/*
 * List row for a bool item whose Start runs the base start and then sets up an optional completion
 * bar with a 0 to 1 range and an empty label. DoStart does nothing, so all setup lives in Start.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components;
using Assets.Scripts.Scenes.StellarNet.ViewModels;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Services;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class StellarNetItem : ListViewItem<bool>
    {
        public PropertyValueBarView CompletedPercentage;

        [Inject]
        public StellarNetProgressViewModel StellarNetProgressViewModel { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        protected override void Start()
        {
            base.Start();
            // The bar is optional; without this early return, a row placed without one would throw
            // on the assignment below.
            if (CompletedPercentage==null)
            {
                return;
            }

            // With a range of 0 to 1, the bar's value is a fraction of completion, for example
            // 0.25 for a quarter, rather than a number out of 100.
            CompletedPercentage.PropertyData = new PropertyMetadataValue
            {
                Min = 0,
                Max = 1,
                Name = string.Empty
            };
        }

        public override void DoStart()
        {
            
        }
    }
}

/*
 * Keeps the child mission cards in step with the mission controller's current missions. Start
 * collects the cards, hides them, subscribes to the controller's change event and, if missions
 * already exist, redraws once. Each redraw hides every card, then shows one card per current
 * mission and marks it complete when that mission is in the completed list. OnDestroy removes the
 * subscription.
 */
namespace Assets.Scripts.Scenes.Components.Ui
{
    using global::System.ComponentModel;
    using global::System.Linq;

    using Assets.Scripts.IOToolkit.Views;
    using Assets.Scripts.System.Controllers;

    public class MissionViewController : ViewBase
    {
        private MissionView[] _missionViews;

        [Inject]
        public MissionController MissionController { get; set; }

        protected override void Start()
        {
            base.Start();

            this._missionViews = this.GetComponentsInChildren<MissionView>();
            this.DisableViews();

            this.MissionController.PropertyChanged += this.CurrentMissions_PropertyChanged;
            if (this.MissionController.CurrentMissions.Count != 0)
            {
                // Calls the handler directly with an empty property name, so missions that existed
                // before the subscription are drawn.
                this.CurrentMissions_PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private void CurrentMissions_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.DisableViews();
            foreach (var currentMission in this.MissionController.CurrentMissions)
            {
                // Cards are matched by mission type, so each type uses the first card of that
                // type.
                var viewToUpdate = this._missionViews.FirstOrDefault(m => m.Type == currentMission.MissionType);
                viewToUpdate.SetMission(currentMission, this.MissionController.GetCompletedMissions().Any(m => m == currentMission), true);
            }
        }

        private void DisableViews()
        {
            foreach (var v in this._missionViews)
            {
                v.gameObject.SetActive(false);
            }
        }

        protected override void OnDestroy()
        {
            this.MissionController.PropertyChanged -= this.CurrentMissions_PropertyChanged;
            base.OnDestroy();
        }
    }
}

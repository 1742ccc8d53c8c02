/*
 * Waits for the player spacecraft to be created and passes it to the HUD view so its health bar
 * can be set up.
 */
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Services;

namespace Assets.Scripts.Scenes.Levels.Ui
{
    public class HUDMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public PlayerCreatedSignal PlayerCreatedSignal { get; set; }

        [Inject]
        public HUDView View { get; set; }

        [Inject]
        public PerkController Controller { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        public override void OnRegister()
        {
            PlayerCreatedSignal.Dispatched += InitializeHealth;
        }

        public override void OnRemove()
        {
            // Unsubscribes so a removed mediator no longer reacts to later player creations.
            PlayerCreatedSignal.Dispatched -= InitializeHealth;
        }

        private void InitializeHealth(Spacecraft spacecraft)
        {
            View.InitializeHealth(spacecraft);
        }
    }
}

/*
 * On registration, connects the player weapons view to the injected input manager and audio
 * service, then enables input.
 */
using Assets.Scripts.IOToolkit.Mediators;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class PlayerWeaponsModuleMediator : MediatorBase
    {
        [Inject]
        public PlayerWeaponsModuleView View { get; set; }

        [Inject]
        public IInputManager Input { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        public override void OnRegister()
        {
            // The view's Update reads this input manager, so Init has to run before it.
            View.Init(Input, AudioService);

            Input.IsEnabled = true;
        }
    }
}

/*
 * Registers itself as the static UiViewManager.ViewManager on Start, and each frame, once
 * InputManager has been injected, turns an escape press into TriggerBackButton.
 */
using Assets.Scripts.IOToolkit.Views.Services;

namespace Assets.Scripts.System.Services
{
    public class InputManagerUiViewManager : UiViewManagerBase
    {
        [Inject]
        public IInputManager InputManager { get; set; }

        protected override void Start()
        {
            base.Start();
            UiViewManager.ViewManager = this;
        }
        
        void Update()
        {
            if (InputManager == null)
            {
                return;
            }

            if (InputManager.EscapePressed)
            {
                this.TriggerBackButton();
            }
        }
    }
}

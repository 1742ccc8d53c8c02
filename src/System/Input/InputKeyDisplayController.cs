/*
 * Picks the InputKeyDisplay below it whose InputType fits the active input interface, and has it
 * show the control for the GameKey in Key. Update acts only when Key or the active interface has
 * changed since its last run. It then hides the previous display, stores the new key and
 * interface, and shows and sets the matching display.
 */
using System.ComponentModel.Design;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel.Binding;
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.IOToolkit.Input.Interfaces;
using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.System.Input
{
    public class InputKeyDisplayController : ViewBase
    {
        public GameKey Key;

        private InputKeyDisplay[] _components;

        private IInputInterface _lastInputInterface;

        private DataBinding _lastBinding;

        private GameKey _lastKey;

        protected override void Start ()
        {
            base.Start();

            this.GetAndInitComponents();
        }

        private void GetAndInitComponents ()
        {
            // Inactive children are included, because every display is switched off here and only
            // the chosen one is switched on later.
            this._components = GetComponentsInChildren<InputKeyDisplay>(true);

            foreach (var component in _components)
            {
                component.gameObject.SetActive(false);
            }
        }

        private void Update ()
        {
            // Nothing happens while Key is None. Nothing happens either when Key and the active
            // interface both equal the values stored on the last run.
            if (this.Key == GameKey.None || (this._lastKey == this.Key && this._lastInputInterface == InputController.ActiveInterfaceDescriptor.Interface))
            {
                return;
            }

            if (this._lastInputInterface != InputController.ActiveInterfaceDescriptor.Interface)
            {
                if (this._lastBinding != null)
                {
                    Binder.Unbind(this._lastBinding);
                }

                // The callback reads _lastInputInterface and _lastKey when it runs, not the values
                // they hold now.
                Binder.Bind<IInputInterface>(InputController.ActiveInterfaceDescriptor.Interface, i => this.SetInterfaceButton(true, this._lastInputInterface, this._lastKey), false);
            }

            if (this._lastKey != GameKey.None)
            {
                this.SetInterfaceButton(false, this._lastInputInterface, this._lastKey);
            }

            this._lastKey = this.Key;
            this._lastInputInterface = InputController.ActiveInterfaceDescriptor.Interface;
            this.SetInterfaceButton(true, this._lastInputInterface, this._lastKey);
        }

        private void SetInterfaceButton (bool active, IInputInterface input, GameKey key)
        {
            var display = this.GetDisplay(input);

            if (display == null)
            {
                return;
            }

            display.gameObject.SetActive(active);

            if (!active)
            {
                return;
            }

            // On interfaces other than RemappedUnityInterface, Up, Down, Left and Right only
            // switch the display on; SetKey is not called. Move is shown by its own name. Every
            // other key shows the first entry that GetMapping returns for its name.
            if (input is RemappedUnityInterface || (key != GameKey.Up && key != GameKey.Down && key != GameKey.Left && key != GameKey.Right))
            {
                if (key == GameKey.Move)
                {
                    display.SetKey(GameKey.Move.ToString());
                }
                else
                {
                    display.SetKey(input.GetMapping(key.ToString()).First());
                }
            }
        }

        private InputKeyDisplay GetDisplay (IInputInterface input)
        {
            if (this._components.Length == 0)
            {
                this.GetAndInitComponents();
            }

            // A display fits when the interface type equals its InputType or derives from it, and
            // the first fit in child order wins. For example, UnityControllerDefaultInterface fits
            // PCDefaultKeyDisplay because it derives from RemappedUnityInterface.
            return this._components.FirstOrDefault(c => input.GetType() == c.InputType || input.GetType().IsSubclassOf(c.InputType));
        }
    }
}

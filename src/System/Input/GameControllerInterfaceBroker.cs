/*
 * Sets up the game's controller broker. On construction it registers Xbox One, Xbox 360, PS4 and
 * Steam descriptors, plus a generic descriptor through a separate call. On Start it installs a
 * remapped Unity interface as the default, with a map from action names to numbers. Each
 * controller connection is logged with its name and interface type.
 */
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.IOToolkit.Input.Interfaces.Model;
using Assets.Scripts.System.Slam;
using System.Collections.Generic;

namespace Assets.Scripts.System.Input
{
    public class GameControllerInterfaceBroker : ControllerInterfaceBroker
    {
        public GameControllerInterfaceBroker() : base()
        {
            // Each Factory lambda builds a new default interface every time it is invoked. The
            // Steam descriptor is registered without one.
            RegisterInterfaces(
                new XboxOneInterfaceDescriptor()
                {
                    Factory = () => new XboxOneControllerDefaultInterface()
                },
                new Xbox360InterfaceDescriptor()
                {
                    Factory = () => new Xbox360ControllerDefaultInterface()
                },
                new PS4InterfaceDescriptor()
                {
                    Factory = () => new PS4ControllerDefaultInterface()
                },
                new SteamInterfaceDescriptor()
                {
                }
            );

            // The generic descriptor is registered through its own call, apart from the specific
            // controllers above.
            RegisterGenericInterface( new GenericInterfaceDescriptor()
            {
                Factory = () => new GenericControllerDefaultInterface()
            });
        }

        protected override void Start()
        {
            // The base start-up runs before the default interface is set.
            base.Start();

            RemappedUnityInterfaceDescriptor remmapedUnityInterfaceDescriptor = new RemappedUnityInterfaceDescriptor()
            {
                Factory = () => new UnityControllerDefaultInterface()
            };

            // FireProjectile, FireConsumable, CycleConsumable, Dash and StartMenu map to 0, while
            // Submit and Cancel map to 1.
            InputController.SetDefaultInterface(remmapedUnityInterfaceDescriptor, new Dictionary<string, int>
            {
                {"FireProjectile", 0},
                {"FireConsumable", 0},
                {"CycleConsumable", 0},
                {"Dash", 0},
                {"StartMenu", 0},
                {"Submit", 1},
                {"Cancel", 1}
            });
        }

        protected override void InterfaceConnected(string controllerName, IInputInterface input)
        {
            // Logs the connected controller's name together with the concrete class name of its
            // input interface.
            Log.Instance.ControllerConnected(controllerName, input.GetType().Name);
        }
    }
}

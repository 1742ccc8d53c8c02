/*
 * Default Xbox 360 layout. The constructor pairs XboxKey values with action names through the
 * inherited Map, and the left stick and D-pad both feed Horizontal and Vertical.
 */
using Assets.Scripts.IOToolkit.Input.Interfaces;

namespace Assets.Scripts.System.Input
{
    public class Xbox360ControllerDefaultInterface : XBox360ControllerInterface
    {
        public Xbox360ControllerDefaultInterface ()
        {
            this.Map(XboxKey.A, "Dash");
            this.Map(XboxKey.Y, "FireConsumable");
            this.Map(XboxKey.RightBumper, "FireProjectile");
            this.Map(XboxKey.X, "CycleConsumable");

            this.Map(XboxKey.LeftStickX, "Horizontal");
            this.Map(XboxKey.LeftStickY, "Vertical");
            // BackButton, StartButton and B all give Cancel, and StartButton also gives StartMenu.
            // A gives Dash and Submit, and both RightBumper and Triggers give FireProjectile.
            this.Map(XboxKey.BackButton, "Cancel");
            this.Map(XboxKey.StartButton, "Cancel");

            this.Map(XboxKey.DPadX, "Horizontal");
            this.Map(XboxKey.DPadY, "Vertical");
            this.Map(XboxKey.Triggers, "FireProjectile");

            this.Map(XboxKey.StartButton, "StartMenu");

            this.Map (XboxKey.A, "Submit");
            this.Map (XboxKey.B, "Cancel");
        }
    }
}

/*
 * Default Xbox One layout. It makes the same XboxKey-to-action pairings as
 * Xbox360ControllerDefaultInterface, but on XBoxOneControllerInterface.
 */
using Assets.Scripts.IOToolkit.Input.Interfaces;

namespace Assets.Scripts.System.Input
{
    public class XboxOneControllerDefaultInterface : XBoxOneControllerInterface
    {
        public XboxOneControllerDefaultInterface ()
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

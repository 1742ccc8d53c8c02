/*
 * Default PS4 layout. The constructor pairs PS4 keys with action names through the inherited Map,
 * and both the left stick and the D-pad feed Horizontal and Vertical.
 */
using Assets.Scripts.IOToolkit.Input.Interfaces;

namespace Assets.Scripts.System.Input
{
    public class PS4ControllerDefaultInterface : PS4ControllerInterface
    {
        public PS4ControllerDefaultInterface ()
        {
            this.Map(PS4Key.X, "Dash");
            this.Map(PS4Key.Triangle, "FireConsumable");
            this.Map(PS4Key.R2, "FireProjectile");
            this.Map(PS4Key.L2, "FireProjectile");
            this.Map(PS4Key.Square, "CycleConsumable");
            this.Map(PS4Key.Options, "Cancel");
            // Options gets both Cancel and StartMenu, and Circle adds a second Cancel. X serves
            // both Dash and Submit.
            this.Map(PS4Key.Options, "StartMenu");

            this.Map(PS4Key.X, "Submit");
            this.Map(PS4Key.Circle, "Cancel");

            this.Map(PS4Key.LeftStickX, "Horizontal");
            this.Map (PS4Key.LeftStickY, "Vertical");

            this.Map (PS4Key.DPadX, "Horizontal");
            this.Map (PS4Key.DPadY, "Vertical");
        }
    }
}

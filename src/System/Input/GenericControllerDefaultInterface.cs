/*
 * Sets up the default layout for a generic controller. The constructor calls the inherited Map to
 * pair each GenericControllerKey with one or two action names. X and Y feed the Horizontal and
 * Vertical axes. Buttons B1 to B19 cycle through the same few actions, so each action is reached
 * from several buttons. The names are plain strings, and most of them match GameKey member names
 * such as Dash and Submit.
 */
using Assets.Scripts.IOToolkit.Input.Interfaces;

namespace Assets.Scripts.System.Input
{
    public class GenericControllerDefaultInterface : GenericControllerInterface
    {
        public GenericControllerDefaultInterface ()
        {
            this.Map (GenericControllerKey.X, "Horizontal");
            this.Map (GenericControllerKey.Y, "Vertical");

            // B1, B6, B12 and B18 each get both FireProjectile and Submit.
            this.Map (GenericControllerKey.B1, "FireProjectile");
            this.Map (GenericControllerKey.B1, "Submit");

            this.Map (GenericControllerKey.B2, "Dash");
            this.Map (GenericControllerKey.B3, "FireConsumable");

            this.Map (GenericControllerKey.B4, "CycleConsumable");

            // B5 and B19 each get both Cancel and StartMenu. B10 and B16 get only Cancel, and B11
            // and B17 get only StartMenu.
            this.Map (GenericControllerKey.B5, "Cancel");
            this.Map (GenericControllerKey.B5, "StartMenu");

            this.Map (GenericControllerKey.B6, "FireProjectile");
            this.Map (GenericControllerKey.B6, "Submit");

            this.Map (GenericControllerKey.B7, "Dash");

            this.Map (GenericControllerKey.B8, "FireConsumable");

            this.Map (GenericControllerKey.B9, "CycleConsumable");

            this.Map (GenericControllerKey.B10, "Cancel");

            this.Map (GenericControllerKey.B11, "StartMenu");

            this.Map (GenericControllerKey.B12, "FireProjectile");
            this.Map (GenericControllerKey.B12, "Submit");

            this.Map (GenericControllerKey.B13, "Dash");

            this.Map (GenericControllerKey.B14, "FireConsumable");

            this.Map (GenericControllerKey.B15, "CycleConsumable");

            this.Map (GenericControllerKey.B16, "Cancel");

            this.Map (GenericControllerKey.B17, "StartMenu");

            this.Map (GenericControllerKey.B18, "FireProjectile");
            this.Map (GenericControllerKey.B18, "Submit");

            this.Map (GenericControllerKey.B19, "Cancel");
            this.Map (GenericControllerKey.B19, "StartMenu");
        }
    }
}

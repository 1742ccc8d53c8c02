/*
 * Shows Xbox 360 keys through the base lookup of a child named after the key.
 */
using System;

namespace Assets.Scripts.System.Input
{
    public class Xbox360KeyDisplay : InputKeyDisplay
    {
        public override Type InputType
        {
            get { return typeof (Xbox360ControllerDefaultInterface); }
        }
    }
}

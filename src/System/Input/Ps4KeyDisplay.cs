/*
 * Shows PS4 keys through the base lookup of a child named after the key.
 */
using System;

namespace Assets.Scripts.System.Input
{
    public class Ps4KeyDisplay : InputKeyDisplay
    {
        public override Type InputType
        {
            get { return typeof (PS4ControllerDefaultInterface); }
        }
    }
}

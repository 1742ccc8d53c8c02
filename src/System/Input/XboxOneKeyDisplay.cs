/*
 * Shows Xbox One keys through the base lookup of a child named after the key.
 */
using System;

namespace Assets.Scripts.System.Input
{
    public class XboxOneKeyDisplay : InputKeyDisplay
    {
        public override Type InputType
        {
            get { return typeof (XboxOneControllerDefaultInterface); }
        }
    }
}

/*
 * Stores an angular speed for subclasses, 270 by default. While IsEnabled is false it reads as 0,
 * but the stored value is kept, and the setter always writes the stored value.
 */
using Assets.Scripts.IOToolkit.Views;

namespace Assets.Scripts.System.Behaviours
{
    public abstract class AutonomousRotationBehaviour : ViewBase
    {
        protected int InitialAngularSpeed = 270;
        public bool IsEnabled = true;

        public int AngularSpeed
        {
            get { return IsEnabled ? InitialAngularSpeed : 0; }
            set { InitialAngularSpeed = value; }
        }
    }
}

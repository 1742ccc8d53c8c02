/*
 * Default keyboard layout, built as one chained expression in which each MapAxis or Map call
 * returns an object that takes the next call. The arrow keys and WASD both drive the Vertical and
 * Horizontal axes. They also drive the single-direction names Up, Down, Left and Right, and most
 * actions get two keys.
 */
using Assets.Scripts.IOToolkit.Input.Interfaces;

namespace Assets.Scripts.System.Input
{
    public class UnityControllerDefaultInterface : RemappedUnityInterface
    {
        public UnityControllerDefaultInterface ()
        {
            // Some keys serve two actions. C and Return are listed under both Submit and Dash, but
            // in opposite order. Escape is listed under both Cancel and StartMenu.
            this.MapAxis("Vertical", UnityEngine.KeyCode.UpArrow, UnityEngine.KeyCode.DownArrow)
                .MapAxis("Vertical", UnityEngine.KeyCode.W, UnityEngine.KeyCode.S)

                .MapAxis("Horizontal", UnityEngine.KeyCode.RightArrow, UnityEngine.KeyCode.LeftArrow)
                .MapAxis("Horizontal", UnityEngine.KeyCode.D, UnityEngine.KeyCode.A)

                .Map("Up", UnityEngine.KeyCode.UpArrow)
                .Map("Up", UnityEngine.KeyCode.W)

                .Map("Down", UnityEngine.KeyCode.DownArrow)
                .Map("Down", UnityEngine.KeyCode.S)

                .Map("Left", UnityEngine.KeyCode.LeftArrow)
                .Map("Left", UnityEngine.KeyCode.A)

                .Map("Right", UnityEngine.KeyCode.RightArrow)
                .Map("Right", UnityEngine.KeyCode.D)

                .Map("Submit", UnityEngine.KeyCode.Return)
                .Map("Submit", UnityEngine.KeyCode.C)

                .Map("Cancel", UnityEngine.KeyCode.Escape)

                .Map("CycleConsumable", UnityEngine.KeyCode.Z)
                .Map("CycleConsumable", UnityEngine.KeyCode.PageUp)

                .Map("Dash", UnityEngine.KeyCode.C)
                .Map("Dash", UnityEngine.KeyCode.Return)

                .Map("FireConsumable", UnityEngine.KeyCode.Space)
                .Map("FireConsumable", UnityEngine.KeyCode.PageDown)

                .Map("FireProjectile", UnityEngine.KeyCode.X)
                .Map("FireProjectile", UnityEngine.KeyCode.LeftAlt)

                .Map("StartMenu", UnityEngine.KeyCode.Escape);
        }
    }
}

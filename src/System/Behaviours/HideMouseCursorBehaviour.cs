/*
 * Hides the mouse cursor on Start and exposes ShowMouse and HideMouse to toggle it; both leave the
 * cursor unlocked, so it can still move while hidden.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace Assets.Scripts.System.Behaviours
{
    public class HideMouseCursorBehaviour : View
    {
        protected override void Start()
        {
            base.Start();
            HideMouse();
        }

        public void ShowMouse()
        {
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
        }

        public void HideMouse()
        {
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = false;
        }

    }
}

/*
 * Runs each frame. It shows Keyboard when the active input interface is a RemappedUnityInterface
 * or a subclass such as UnityControllerDefaultInterface, and shows Controller otherwise, so
 * exactly one of the two is active.
 */
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.IOToolkit.Input.Interfaces;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.System.Input
{
    public class InputDisplaySelector : ViewBase
    {
        public GameObject Keyboard;

        public GameObject Controller;

        private void Update ()
        {
            this.Keyboard.SetActive(InputController.ActiveInterfaceDescriptor.Interface is RemappedUnityInterface);
            this.Controller.SetActive(!(InputController.ActiveInterfaceDescriptor.Interface is RemappedUnityInterface));
        }
    }
}

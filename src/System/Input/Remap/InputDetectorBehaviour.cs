/*
 * Runs each frame. It checks every KeyCode value with Input.GetKey and writes each key held down
 * to the Unity console.
 */
using System;
using Assets.Scripts.IOToolkit.Input.Interfaces;
using UnityEngine;

namespace Assets.Scripts.System.Input.Remap
{
    public class InputDetectorBehaviour : MonoBehaviour
    {
        private void Update ()
        {
            foreach (KeyCode res in Enum.GetValues(typeof (KeyCode)))
            {
                if (UnityEngine.Input.GetKey(res))
                {
                    Debug.Log(res);
                }
            }
        }
    }
}

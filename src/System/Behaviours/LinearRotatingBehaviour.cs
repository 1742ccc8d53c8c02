/*
 * On Start, unfreezes the body's rotation and applies Torque once so it begins to spin.
 */
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    [RequireComponent(typeof(Rigidbody2D))]
    public class LinearRotatingBehaviour : MonoBehaviour
    {
        public float Torque = 50;

        private void Start()
        {
            transform.gameObject.SetFreezeRotation(false);
            GetComponent<Rigidbody2D>().AddTorque(Torque);
        }
    }
}

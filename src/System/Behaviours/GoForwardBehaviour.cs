/*
 * Pushes the Rigidbody2D along its local up direction with a unit-length force each physics step,
 * so its speed grows until drag, if any, balances it.
 */
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    [RequireComponent(typeof(Rigidbody2D))]
    public class GoForwardBehaviour : ComponentMonoBehaviour<Rigidbody2D>
    {
        private void FixedUpdate()
        {
            Component.AddForce(transform.up);
        }
    }
}

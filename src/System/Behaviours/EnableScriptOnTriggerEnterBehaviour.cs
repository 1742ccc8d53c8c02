/*
 * Enables the assigned Script when any 2D collider enters this object's trigger; Awake only logs a
 * warning when no script is assigned.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    [RequireComponent(typeof(Collider2D))]
    public class EnableScriptOnTriggerEnterBehaviour : MonoBehaviour
    {
        public MonoBehaviour Script;

        private void Awake()
        {
            if (Script)
            {
                return;
            }

            Debug.LogWarning("Cannot find target script to enable.");
        }

        private void OnTriggerEnter2D(Collider2D otherCollider2D)
        {
            Script.enabled = true;
        }
    }
}

/*
 * Overrides the three trigger callbacks of CollisionAwareView with empty bodies. Trigger enter,
 * stay and exit on this object therefore do none of the base handling.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class IgnoreCollisionView : CollisionAwareView
    {
        public IgnoreCollisionView()
        {
        }

        protected override void OnTriggerEnter2D(Collider2D otherCollider2D)
        {

        }

        protected override void OnTriggerStay2D(Collider2D otherCollider2D)
        {

        }

        protected override void OnTriggerExit2D(Collider2D otherCollider2D)
        {

        }
    }
}

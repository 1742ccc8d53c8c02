/*
 * Each physics step, applies the inherited AI steering force toward the target's current position;
 * with no target the ship gets no force from this module.
 */
using Assets.Scripts.System.Behaviours.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Navigation
{
    public class FollowTargetNavigationModule : AiNavigationModule
    {
        public Transform Target;

        private void FixedUpdate()
        {
            if(Target == null)
            {
                return;
            }

            ApplyForce(Target.position);
        }
    }
}

/*
 * Changes the follower so that a missing target no longer halts it: the ship keeps thrusting while
 * turning toward a random direction each step.
 */
using UnityEngine;

namespace Assets.Scripts.System.Modules.Navigation
{
    public class KamikazeFollowTargetNavigationModule : FollowTarget2NavigationModule
    {
        private float _timeToChange = 1.0f;
        private Vector3 _currentChange;
        protected override bool RotationFromTargetCheck()
        {
            if (Target == null)
            {
                // Only the direction of this vector matters to Rotate; the 360 scale does not
                // change it.
                Rotate(Random.insideUnitCircle * 360);
                return false;
            }

            Rotate(GetDirection());          
       
            return false;
        }
    }
}

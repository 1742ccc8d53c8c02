/*
 * Holds an AI ship at a fixed offset from its target, where the base orbit would rotate the offset
 * each step, and adds jitter and random force strengths.
 */
using UnityEngine;

namespace Assets.Scripts.System.Modules.Navigation
{
    public class FixedDistanceFromTargetNavigationModule : RotateAroundNavigationModule
    {
        protected override void SetForces()
        {
            // PingPong over 0.4 minus 0.2 yields a value in [-0.2, 0.2]. It is applied to x and y
            // alike, so the aim point wobbles along a diagonal.
            var r = Mathf.PingPong(Time.time, 0.4f) - 0.2f;
            var r2 = new Vector2(r, r); 
            var totalPos = (Vector2)Target.transform.position + RelativePosition + r2;
            ApplyForce(totalPos);
        }

        protected override float GetForceMultiplier()
        {
            // Gives a force multiplier between 3 and 5, and the counter-force one lies between 0.5
            // and 1.5; both are drawn anew on each call.
            var r = Random.Range(-1.0f, 1.0f);
            return 4f + r;
        }

        protected override float GetCounterForceMultiplier()
        {

            return 1f + Random.Range(-0.5f, 0.5f);
        }
    }
}

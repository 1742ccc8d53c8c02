/*
 * ApplyForce pushes the rigidbody toward a target point with a force sized to close the gap
 * between its current speed and Spacecraft.Speed. A counter force reduces it when the projected
 * speed would pass that limit. Subclasses call it each step and can scale both parts through the
 * two multiplier hooks.
 */
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Modules.Navigation;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours.Pathing
{
    public abstract class AiNavigationModule : NavigationModule
    {
        protected virtual void ApplyForce(Vector2 target)
        {
            var direction = target - (Vector2)transform.position;
            var currentSpeed = Spacecraft.Speed;
            // Room left below the allowed speed, clamped to 0..Speed; e.g. Speed 5 while moving at
            // 3 gives 2, while moving at 6 gives 0.
            var desiredSpeed = currentSpeed - Rigidbody2D.velocity.magnitude;
            desiredSpeed = Mathf.Clamp(desiredSpeed, 0f, Spacecraft.Speed);
            var force = Rigidbody2D.mass * PhysicsHelpers.GetRequiredAcceleraton(desiredSpeed, Rigidbody2D.drag)*GetForceMultiplier();
            if (force > 5000 || force < -5000)
                Debug.Log(force);
            float counterForce = 0;
            var projectedSpeedAfterForce = PhysicsHelpers.GetFinalVelocityFromAcceleration(force, Rigidbody2D.drag);//I'm only applying drag to X axis force, but it's close
            if (projectedSpeedAfterForce + Rigidbody2D.velocity.magnitude > Spacecraft.Speed)
            {
                // Unlike the main force, this one is not multiplied by mass; it is subtracted
                // along the same direction.
                counterForce = PhysicsHelpers.GetRequiredAcceleraton(desiredSpeed, Rigidbody2D.drag)*GetCounterForceMultiplier();
            }
            // Direction is normalised, so the force does not depend on distance to the target.
            Rigidbody2D.AddForce((force - counterForce)*(direction.normalized), ForceMode2D.Force);
        }

        protected virtual float GetForceMultiplier() { return 1.0f; }

        protected virtual float GetCounterForceMultiplier() { return 1.0f; }
    }
}

/*
 * Steers an AI ship toward a target by turning its transform a limited number of degrees per
 * physics step and pushing it along its up direction. Sprite children are turned separately to
 * face the actual velocity, so the drawn heading can differ from the steering heading while the
 * ship drifts. Subclasses override RotationFromTargetCheck to change what happens without a
 * target.
 */
using Assets.Scripts.System.Behaviours.Pathing;
using Assets.Scripts.System.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Navigation
{
    public class FollowTarget2NavigationModule : AiNavigationModule
    {
        public Transform Target;
        public float Torque;
        public GameObject[] SpriteObjects;
        public bool DisableRotation; 

        protected float _timeElapsed;

        private void FixedUpdate()
        {
            // With the default check, a missing Target stops all thrust and sprite rotation for
            // this step.
            if (RotationFromTargetCheck())
            {
                return;
            }

            // The force is mass times the acceleration that PhysicsHelpers computes from speed and
            // drag, kept within 0..Speed.
            var acceleration = Mathf.Clamp(Rigidbody2D.mass * PhysicsHelpers.GetRequiredAcceleraton(Spacecraft.Speed, Rigidbody2D.drag),
                0, Spacecraft.Speed);
            Rigidbody2D.AddForce(acceleration * transform.up);

            Vector2 direction = Rigidbody2D.velocity;
            if (direction.magnitude == 0f 
                || DisableRotation)
            {
                return;
            }

            var angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
            // The -90° turn converts the atan2 angle, measured from +x, to one measured from the
            // sprite's up axis: velocity (0, 1) gives 90° and then 0°.
            var q = Quaternion.AngleAxis(angle, Vector3.forward) * Quaternion.Euler(0, 0, -90);
            
            foreach (var sprite in SpriteObjects)
            {
                sprite.transform.rotation = q;
            }
            
            // Only accumulates on steps that reach the sprite rotation.
            _timeElapsed += Time.fixedDeltaTime;
        }

        protected virtual bool RotationFromTargetCheck()
        {
            if (Target == null)
            {
                return true;
            }

            Rotate(GetDirection());
            
            return false;
        }

        protected Vector2 GetDirection()
        {
            return Target.position - transform.position;
        }

        protected void Rotate(Vector2 targetDirection)
        {
            if (DisableRotation)
            {
                return;
            }

            var desired = Quaternion.FromToRotation(transform.up, new Vector3(targetDirection.x, targetDirection.y, 0));
            // Turns at most Torque degrees per second toward the target direction.
            transform.rotation = Quaternion.RotateTowards(transform.rotation, transform.rotation * desired, Torque * Time.fixedDeltaTime);
            // Zeroing x and y keeps only the rotation about the Z axis.
            transform.rotation = new Quaternion(0, 0, transform.rotation.z, transform.rotation.w);
        }
    }
}

/*
 * Rotation and scale helpers for 2D objects. GetTargetRotation turns the direction to a target
 * into an angle about an axis, and the LookAtTarget overloads apply that rotation to the
 * transform.
 */
using Assets.Scripts.Scenes.Levels.Views;
using UnityEngine;

namespace Assets.Scripts.Unity.Helpers
{
    public static class TransformHelpers
    {
        /// <summary>
        /// Each value is the number of degrees subtracted from the target angle, and so sets which
        /// way the unrotated sprite points.
        /// </summary>
        public enum FacingDirection
        {
            Up = 0,
            Down = 180,
            Left = 270,
            Right = 90,
        }

        public static void LookAtTarget(this Transform transform, Vector3 target, FacingDirection facingDirection)
        {
            transform.rotation = transform.GetTargetRotation(target, facingDirection);
        }

        public static void LookAtTarget(this Transform transform, Vector3 target, FacingDirection facingDirection, Vector3 axis)
        {
            transform.rotation = transform.GetTargetRotation(target, facingDirection, axis);
        }

        public static Quaternion GetTargetRotation(this Transform transform, Vector3 target, FacingDirection facingDirection, Vector3? axis = null)
        {
            axis = axis ?? Vector3.forward;
            var dir = target - transform.position;
            // Atan2 gives the angle from the +X axis. For a target straight above, the angle is 90
            // with Up (0) and 0 with Right (90).
            float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
            angle = angle - (int)facingDirection;
            return Quaternion.AngleAxis(angle, axis.Value);
        }

        public static void ScalePercentage2D(this Transform transform, float scale)
        {
            transform.localScale = new Vector3(scale, scale, scale);
        }

        public static void ScaleXPercentage2D(this Transform transform, float scale)
        {
            // Only X changes; Y and Z keep their current values.
            transform.localScale = new Vector3(scale, transform.localScale.y, transform.localScale.z);
        }
    }
}

/*
 * Pins an object behind an attached object and turns it back toward the attached object's rotation
 * when their angle difference leaves a range. Only the length of RelativePosition is used: (3, 4)
 * places the object 5 units along the attached object's down direction.
 */
using UnityEngine;

namespace Assets.Scripts.System.Modules.Navigation
{
    public class PositionJointNavigationModule : MonoBehaviour
    {
        public Vector2 RelativePosition;
        public GameObject AttachedObject;
        public float MinAngle;
        public float MaxAngle;
        public float RotationLerp = 0.1f;

        protected void FixedUpdate()
        {
            if(AttachedObject == null)
            {
                return;
            }

            var p1 = AttachedObject.transform.position;
            var distance = Vector2.Distance(RelativePosition, default(Vector2));
            var p2 = -AttachedObject.transform.up * distance + p1;

            // Both Euler z angles are in [0, 360), so the difference lies in (-360, 360) and is
            // not wrapped; MinAngle and MaxAngle compare against that raw value.
            var relativeRotation = gameObject.transform.rotation.eulerAngles.z - AttachedObject.transform.rotation.eulerAngles.z;

            if (MinAngle > relativeRotation 
                || MaxAngle < relativeRotation)
            {
                // Closes RotationLerp of the remaining angle per physics step, so a larger value
                // catches up faster.
                gameObject.transform.rotation = Quaternion.Lerp(gameObject.transform.rotation, AttachedObject.transform.rotation, RotationLerp);
            }


            gameObject.transform.position = p2;

        }
    }
}

/*
 * Builds a rotation of angle degrees about the Z axis, that is, a rotation within the 2D XY plane.
 */
using UnityEngine;

namespace Assets.Scripts.Unity.Helpers
{
    public static class QuaternionHelpers
    {
        public static Quaternion AngleAxis2D(float angle)
        {
            return Quaternion.AngleAxis(angle, Vector3.forward);
        }
    }
}

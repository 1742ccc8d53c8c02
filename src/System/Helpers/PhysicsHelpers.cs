using UnityEngine;

namespace Assets.Scripts.System.Helpers
{
    /// <summary>
    /// Speeds and accelerations under linear drag. Each fixed step dt adds a * dt to the velocity
    /// and then damps it by k = 1 / (1 + drag * dt), so a constant acceleration a settles where
    /// v = (v + a * dt) * k, that is at v = a * dt * k / (1 - k) = a / drag. The two methods are
    /// inverses of each other.
    /// </summary>
    public static class PhysicsHelpers
    {
        /// <summary>
        /// The acceleration that keeps a body at finalSpeed. Without drag no acceleration is needed.
        /// </summary>
        public static float GetRequiredAcceleraton(float finalSpeed, float drag)
        {
            if (drag <= 0f)
            {
                return 0f;
            }
            return finalSpeed * drag;
        }

        /// <summary>
        /// The speed a constant acceleration settles at. Without drag there is no such speed, and
        /// the gain of one fixed step is returned.
        /// </summary>
        public static float GetFinalVelocityFromAcceleration(float acceleration, float drag)
        {
            if (drag <= 0f)
            {
                return acceleration * Time.fixedDeltaTime;
            }
            return acceleration / drag;
        }
    }
}

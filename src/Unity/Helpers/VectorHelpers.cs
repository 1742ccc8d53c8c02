/*
 * Vector utilities for testing points against segments, scattering points randomly around a center
 * and reducing a vector to per-axis signs.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.Unity.Helpers
{
    public static class VectorHelpers
    {
        private const float Epsilon = 0.1f;

        /// <summary>
        /// Uses the triangle inequality: the two distances to the ends add up to the segment length
        /// only on the segment, so the sum is compared against length plus threshold plus a fixed
        /// 0.1 slack. For ends (0,0,0) and (2,0,0), the point (1,0.1,0) sums to about 2.01, which
        /// is inside.
        /// </summary>
        public static bool IsInLineSegment(this Vector3 point, Vector3 pa, Vector3 pb, float threshold = 0f)
        {
            return Vector3.Distance(point, pa) + Vector3.Distance(point, pb) <= Vector3.Distance(pa, pb) + threshold + Epsilon;
        }

        public static Vector3 GetRandomPointInsideCircle(this Vector3 center, float radius = 1)
        {
            // The circle lies in the XY plane, so the result keeps the center's Z.
            var pos = UnityEngine.Random.insideUnitCircle * radius;
            return center + (Vector3)pos;
        }

        public static Vector2 GetRandomPointInsideCircle(this Vector2 center, float radius = 1)
        {
            var pos = UnityEngine.Random.insideUnitCircle * radius;
            return center + pos;
        }

        /// <summary>
        /// Components within 1e-6 of zero become 0 and all others become ±1; for example (0.3, 0,
        /// -5) becomes (1, 0, -1).
        /// </summary>
        public static Vector3 ToUnaryComponents(this Vector3 vect)
        {
            var x = vect.x;
            var y = vect.y;
            var z = vect.z;
            return new Vector3(Math.Abs(x) < 1e-6f ? 0 : 1 * Mathf.Sign(x),
                               Math.Abs(y) < 1e-6f ? 0 : 1 * Mathf.Sign(y),
                               Math.Abs(z) < 1e-6f ? 0 : 1 * Mathf.Sign(z));
        }
    }
}

/*
 * Rect extensions that pick a uniform random point inside a rect and convert a rect in fractions
 * of the view half-extent into world units.
 */
using UnityEngine;

namespace Assets.Scripts.Unity.Helpers
{
    public static class RectHelpers
    {
        public static Vector2 GetRandomPoint(this Rect limits)
        {            
            var point = new Vector2(Random.Range(limits.xMin, limits.xMax), Random.Range(limits.yMin, limits.yMax));
            return point;
        }

        public static Rect AreaFromScreenPercentageToWorld(this Rect rect)
        {
            // Each edge is multiplied by the view half-extent, so 0.5 with WorldSize.x 8 maps to
            // 4.
            return Rect.MinMaxRect(rect.xMin * ScreenHelpers.WorldSize.x, rect.yMin * ScreenHelpers.WorldSize.y, rect.xMax * ScreenHelpers.WorldSize.x, rect.yMax * ScreenHelpers.WorldSize.y);
        }

        public static Vector2 RandomPointInArea(this Rect rect)
        {
            return Vector2.down;

        }
    }
}

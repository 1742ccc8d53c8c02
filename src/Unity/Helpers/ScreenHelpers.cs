/*
 * Computes named world-space points, for spawning and resting positions, from the view's
 * half-extents and margin factors. WorldSize gives half the visible width and height in world
 * units and reads Camera.main on every access, so the points follow the current camera size and
 * screen aspect. A margin above 1 puts a point beyond the visible edge and a margin below 1 puts
 * it inside. All margins are public mutable fields, so changing one moves every point built from
 * it.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Assets.Scripts.Unity.Helpers
{
    public static class ScreenHelpers
    {
        public static class WorldSize
        {
            /// <summary>
            /// The half-width is the orthographic half-height times the aspect ratio; size 5 on a
            /// 1280x720 screen gives 5 / 720 * 1280 ≈ 8.89.
            /// </summary>
            public static float x => Camera.main.orthographicSize / Screen.height * Screen.width;
            public static float y => Camera.main.orthographicSize;
        }

        /// <summary>
        /// With DefaultSpawnMargin 1.05 this point sits 5% beyond the right edge on the horizontal
        /// centre line.
        /// </summary>
        public static Vector2 MiddleRightSpawnPoint => new Vector2(WorldSize.x * DefaultSpawnMargin, 0);
        public static Vector2 MiddleRightFarSpawnPoint => new Vector2(WorldSize.x * ExtendedSpawnMargin, 0);
        public static Vector2 MiddleRightStaticPoint => new Vector2(WorldSize.x * DefaultStaticMargin, 0);
        public static Vector2 MiddleRightCloseStaticPoint => new Vector2(WorldSize.x * CloseStaticMargin, 0);
        public static Vector2 CentralStaticPoint => new Vector2(0, 0);

        public static Vector2 MiddleTopCloseStaticPoint => new Vector2(0, WorldSize.y * CloseStaticMargin);

        public static Vector2 MiddleBottomCloseStaticPoint => new Vector2(0, -WorldSize.y * CloseStaticMargin);

        public static Vector2 MiddleLeftSpawnPoint => new Vector2(-WorldSize.x * DefaultSpawnMargin, 0);
        public static Vector2 MiddleLeftCloseStaticPoint => new Vector2(-WorldSize.x * CloseStaticMargin, 0);
        public static Vector2 TopRightRightSpawnPoint => new Vector2(WorldSize.x * DefaultSpawnMargin, WorldSize.y * TopStaticMargin);
        public static Vector2 TopRightUpSpawnPoint => new Vector2(WorldSize.x * DefaultStaticMargin, WorldSize.y * DefaultSpawnMargin);
        public static Vector2 TopRightStaticPoint => new Vector2(WorldSize.x * DefaultStaticMargin, WorldSize.y * TopStaticMargin);
        public static Vector2 TopRightCloseStaticPoint => new Vector2(WorldSize.x * DefaultStaticMargin, WorldSize.y * CloseStaticMargin);
        /// <summary>
        /// The Vector3 properties are built from a Vector2, so z is 0.
        /// </summary>
        public static Vector3 TopRightFarPoint => new Vector2(WorldSize.x * ExtendedSpawnMargin, WorldSize.y * ExtendedSpawnMargin);
        public static Vector3 BottomLeftFarPoint => new Vector2(-WorldSize.x * ExtendedSpawnMargin, -WorldSize.y * ExtendedSpawnMargin);
        /// <summary>
        /// x lies inside the view at 80%, while y uses the extended margin and lies 15% below the
        /// bottom edge.
        /// </summary>
        public static Vector3 BottomLeftInsidePoint => new Vector2(-WorldSize.x * DefaultStaticMargin, -WorldSize.y * ExtendedSpawnMargin);
        public static Vector2 TopCenterSpawnPoint => new Vector2(0, WorldSize.y * DefaultSpawnMargin);
        public static Vector2 TopCenterStaticPoint => new Vector2(0, WorldSize.y * TopStaticMargin);
        public static Vector2 BottomCenterSpawnPoint => new Vector2(0, -WorldSize.y * DefaultSpawnMargin);
        public static Vector2 BottomCenterStaticPoint => new Vector2(0, -WorldSize.y * DefaultStaticMargin);
        public static Vector2 BottomRightRightSpawnPoint => new Vector2(WorldSize.x * DefaultSpawnMargin, -WorldSize.y * DefaultStaticMargin);
        public static Vector2 BottomRightUpSpawnPoint => new Vector2(WorldSize.x * DefaultSpawnMargin, -WorldSize.y * DefaultSpawnMargin);
        public static Vector2 BottomRightDownSpawnPoint => new Vector2(WorldSize.x * DefaultStaticMargin, -WorldSize.y * DefaultSpawnMargin);
        public static Vector2 BottomRightStaticPoint => new Vector2(WorldSize.x * DefaultStaticMargin, -WorldSize.y * DefaultStaticMargin);
        public static Vector2 BottomRightCloseStaticPoint => new Vector2(WorldSize.x * CloseStaticMargin, -WorldSize.y * DefaultStaticMargin);
        /// <summary>
        /// Each numbered variant swaps which axis uses the close margin compared with its
        /// unnumbered counterpart.
        /// </summary>
        public static Vector2 BottomRightCloseStaticPoint2 => new Vector2(WorldSize.x * DefaultStaticMargin, -WorldSize.y * CloseStaticMargin);
        public static Vector2 TopLeftUpSpawnPoint => new Vector2(-WorldSize.x * DefaultSpawnMargin, WorldSize.y * DefaultSpawnMargin);
        public static Vector2 TopLeftCloseStaticPoint => new Vector2(-WorldSize.x * DefaultStaticMargin, WorldSize.y * CloseStaticMargin);
        public static Vector2 TopLeftCloseStaticPoint2 => new Vector2(-WorldSize.x * CloseStaticMargin, WorldSize.y * DefaultStaticMargin);
        public static Vector2 TopLeftStaticPoint => new Vector2(-WorldSize.x * DefaultStaticMargin, WorldSize.y * TopStaticMargin);
        public static Vector2 BottomLeftUpSpawnPoint => new Vector2(-WorldSize.x * DefaultSpawnMargin, -WorldSize.y * DefaultStaticMargin);
        public static Vector2 BottomLeftStaticPoint => new Vector2(-WorldSize.x * DefaultStaticMargin, -WorldSize.y * DefaultStaticMargin);
        public static Vector2 BottomLeftCloseStaticPoint => new Vector2(-WorldSize.x * CloseStaticMargin, -WorldSize.y * DefaultStaticMargin);
        public static Vector2 BottomLeftCloseStaticPoint2 => new Vector2(-WorldSize.x * DefaultStaticMargin, -WorldSize.y * CloseStaticMargin);
        /// <summary>
        /// Halfway from the centre to the right edge; MiddleCenterY is halfway to the top edge.
        /// </summary>
        public static Vector2 MiddleCenterX => new Vector2(WorldSize.x / 2, 0);
        public static Vector2 MiddleCenterY => new Vector2(0, WorldSize.y / 2);

        /// <summary>
        /// x matches the right spawn column, and y is drawn from SysRandom between 80% below centre
        /// and the centre line. The PosY variant mirrors this above the centre line.
        /// </summary>
        public static Vector2 RandomRightSideNegYSpawnPoint => new Vector2(BottomRightRightSpawnPoint.x, RandomHelpers.NextFloat(SysRandom, -WorldSize.y * DefaultStaticMargin, 0));
        public static Vector2 RandomRightSidePosYSpawnPoint => new Vector2(BottomRightRightSpawnPoint.x, RandomHelpers.NextFloat(SysRandom, 0, WorldSize.y * DefaultStaticMargin));

        /// <summary>
        /// A shared System.Random for the random spawn points, separate from UnityEngine.Random.
        /// </summary>
        public static global::System.Random SysRandom = new global::System.Random();

        public static float DefaultSpawnMargin = 1.05f;

        public static float ExtendedSpawnMargin = 1.15f;

        public static float TopStaticMargin = 0.8f;

        public static float DefaultStaticMargin = 0.8f;

        public static float CloseStaticMargin = 0.9f;

        /// <summary>
        /// Random.Range with floats includes both ends. A scale of 1 covers the whole view around
        /// the origin, and 0.5 covers the middle half on each axis.
        /// </summary>
        public static Vector3 GetRandomPointOnScren(float scale = 1f)
        {
            var randomX = Random.Range(-WorldSize.x * scale, WorldSize.x * scale);
            var randomY = Random.Range(-WorldSize.y * scale, WorldSize.y * scale);
            return new Vector3(randomX, randomY);
        }

        public static void SetOrthographicSizeForPixelPerfect(float pixelsPerUnit)
        {
            // Sets the half-height to 720 divided by pixelsPerUnit, then halved; 100 pixels per
            // unit gives 3.6.
            Camera.main.orthographicSize = 720 / pixelsPerUnit / 2;
        }
    }
}

/*
 * Picks where enemy paths begin and hands a path to spacecraft. Each spawning area is a thin band
 * just outside the screen edges, written as a screen-percentage rectangle where -1 to 1 spans the
 * screen. The band is converted to world space, and a random point inside it becomes the path's
 * starting point. RandomWide draws one of four wide bands and recurses once to handle it. A caller
 * can also bypass the areas with a fixed point.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.System.Helpers
{
    public static class PathHelpers
    {
        /// <summary>
        /// Covers the middle 90% of each axis in screen-percentage terms. It is converted to world
        /// coordinates once, when the class is first initialized.
        /// </summary>
        public static Rect WaypointAreaLimits = RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(-0.9f, -0.9f, 0.9f, 0.9f));

        /// <summary>
        /// These are the four bands RandomWide chooses among. Each one has its own case below, so
        /// the recursion always ends after a single step.
        /// </summary>
        private static SpawningAreas[] _randomAreas = {SpawningAreas.WideUpperSide, SpawningAreas.WideLowerSide, SpawningAreas.WideLeftSide, SpawningAreas.WideRightSide };

        public static void SetupStartingPoint(this Path path, SpawningAreas spawningArea)
        {
            switch (spawningArea)
            {
                // Narrow band from x -1.1 to -1.05, just past the left edge, across the full
                // screen height.
                case SpawningAreas.LeftSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(-1.1f, 1.0f, -1.05f, -1.0f)));
                    break;

                // The wide variant reaches further out, from x -1.25 to -1.05.
                case SpawningAreas.WideLeftSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(-1.25f, 1.0f, -1.05f, -1.0f)));
                    break;

                case SpawningAreas.RightSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(1.05f, 1.0f, 1.1f, -1.0f)));

                    break;

                // Upper and lower variants keep the right band's x range but cover only one half
                // of the height, split at y 0.
                case SpawningAreas.RightUpperSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(1.05f, 1.0f, 1.1f, 0.0f)));
                    break;

                case SpawningAreas.RightLowerSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(1.05f, 0.0f, 1.1f, -1.0f)));
                    break;

                case SpawningAreas.WideRightSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(1.05f, 1.0f, 1.25f, -1.0f)));
                    break;

                // Above the screen, from y 1.1 to 1.25, across the full width.
                case SpawningAreas.WideUpperSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(-1.0f, 1.1f, 1.0f, 1.25f)));
                    break;

                case SpawningAreas.WideLowerSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(-1.0f, -1.25f, 1.0f, -1.1f)));
                    break;
                // Same depth as WideLowerSide but limited to the right half, x 0 to 1; the
                // negative case below takes the left half.
                case SpawningAreas.WideLowerPositiveSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(0.0f, -1.25f, 1.0f, -1.1f)));
                    break;
                case SpawningAreas.WideLowerNegativeSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(-1.0f, -1.25f, 0.0f, -1.1f)));
                    break;
                // These quadrant bands sit closer to the edge, at 1.05 to 1.1, and cover half the
                // width each.
                case SpawningAreas.UpperRightSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(0.0f, 1.05f, 1.0f, 1.1f)));
                    break;

                case SpawningAreas.UpperLeftSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(-1.0f, 1.05f, 0.0f, 1.1f)));
                    break;
                case SpawningAreas.LowerLeftSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(-1.0f, -1.1f, 0.0f, -1.05f)));
                    break;

                case SpawningAreas.LowerRightSide:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(0.0f, -1.1f, 1.0f, -1.05f)));
                    break;
                // InfiniteShuffle().First() yields one of the four wide areas, and the recursive
                // call applies that area's case.
                case SpawningAreas.RandomWide:
                    SetupStartingPoint(path, _randomAreas.InfiniteShuffle().First());
                    break;
                // Any area without its own case falls back to the same band as RightSide.
                default:
                    path.StartingPoint = RectHelpers.GetRandomPoint(RectHelpers.AreaFromScreenPercentageToWorld(Rect.MinMaxRect(1.05f, 1.0f, 1.1f, -1.0f)));
                    break;
            }
        }

        /// <summary>
        /// Skips the spawning areas and uses the given point unchanged.
        /// </summary>
        public static void SetCustomStartingPoint(this Path path, Vector2 startingPoint)
        {
            path.StartingPoint = startingPoint;
        }

        /// <summary>
        /// Assigns the given path to each spacecraft's enemy configuration. The sequence is
        /// enumerated once.
        /// </summary>
        public static void AddPathToSpacecrafts(this Path path, IEnumerable<Models.Spacecraft.Spacecraft> spacecrafts)
        {
            foreach (var spacecraft in spacecrafts)
            {
                spacecraft.EnemyConfiguration.Path = path;
            }
        }
    }
}

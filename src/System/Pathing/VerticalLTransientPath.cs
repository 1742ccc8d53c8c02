/*
 * Makes an L-shaped transient path: a vertical move at the spawn x to a random height, then a
 * horizontal run to twice the area's x limit on the far side.
 */
using Assets.Scripts.System.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{

    public class VerticalLTransientPath : TransientPath
    {
        #region Constructors

        public VerticalLTransientPath(SpawningAreas spawningArea) : base(spawningArea)
        {
            Waypoints = GenerateWaypoints();
        }

        public VerticalLTransientPath(Vector2 spawningPoint) : base(spawningPoint)
        {
            Waypoints = GenerateWaypoints();
        }

        #endregion

        #region Methods

        protected sealed override Waypoints GenerateWaypoints()
        {
            float arrivalYPosition = default(float);
            // The factor ranges from -0.5 to 1. With yMin -4, a spawn above zero therefore ends
            // between y 2 and y -4, in the lower half two thirds of the time.
            if (StartingPoint.y > 0) { arrivalYPosition = PathHelpers.WaypointAreaLimits.yMin * Random.Range(-0.5f, 1f); }
            else { arrivalYPosition = PathHelpers.WaypointAreaLimits.yMax * Random.Range(-0.5f, 1f); }

            var closestVerticalWaypoint = new Waypoint { Position = { x = StartingPoint.x, y = arrivalYPosition } };
            var multiplier = 2f;
            if (StartingPoint.x > 0) { multiplier = -2; }

            var sideWayWaypoint = new Waypoint() { Position = { x = PathHelpers.WaypointAreaLimits.xMax * multiplier, y = closestVerticalWaypoint.Position.y } };

            return new Waypoints{ closestVerticalWaypoint, sideWayWaypoint };
        }

        #endregion
    }
}

/*
 * Builds a three-waypoint transient path. It runs level from the spawn height to a point partway
 * across the area, ramps diagonally into the opposite vertical half, then flies level toward twice
 * the left limit. The ramp parameters are passed in or drawn at random before the waypoints are
 * generated.
 */
using Assets.Scripts.System.Helpers;

namespace Assets.Scripts.System.Pathing
{
    using UnityEngine;

    public class RampingHorizontalFromRightTransientPath : TransientPath
    {
        private float _rampStartX;
        private float _rampLenghtX;
        private float _rampEndY;

        public RampingHorizontalFromRightTransientPath(Vector2 spawningPoint, float rampStartX, float rampLenghtX, float rampEndY) : base(spawningPoint)
        {
            _rampStartX = rampStartX;
            _rampLenghtX = rampLenghtX;
            _rampEndY = rampEndY;
            Waypoints = GenerateWaypoints();
        }

        public RampingHorizontalFromRightTransientPath(SpawningAreas spawningArea) : base(spawningArea)
        {
            SetRandomParameters();
            Waypoints = GenerateWaypoints();
        }

        public RampingHorizontalFromRightTransientPath(Vector2 spawningPoint) : base(spawningPoint)
        {
            SetRandomParameters();
            Waypoints = GenerateWaypoints();
        }

        /// <summary>
        /// Ranges: ramp end height is 20 to 90% of yMax, ramp start is 10 to 40% of xMax, and ramp
        /// length is 0 to 2 world units.
        /// </summary>
        private void SetRandomParameters()
        {
            _rampEndY = Random.Range(0.2f, 0.9f);
            _rampStartX = Random.Range(0.1f, 0.4f);
            _rampLenghtX = Random.Range(0f, 2f);
        }

        protected sealed override Waypoints GenerateWaypoints()
        {
            // Example: xMax 8 and _rampStartX 0.25 start the ramp at x 2, and a length of 1 ends
            // it at x 1. With yMax 4, _rampEndY 0.5 and a positive start y, the end lands at y -2.
            var rampStart = new Waypoint() { Position = { y = StartingPoint.y, x = PathHelpers.WaypointAreaLimits.xMax * _rampStartX } };
            var rampEnd = new Waypoint();

            if (StartingPoint.y > 0)
            {
                rampEnd.Position.y = -PathHelpers.WaypointAreaLimits.yMax * _rampEndY;
                rampEnd.Position.x = rampStart.Position.x - _rampLenghtX;
            }
            else
            {
                rampEnd.Position.y = PathHelpers.WaypointAreaLimits.yMax * _rampEndY;
                rampEnd.Position.x = rampStart.Position.x - _rampLenghtX;
            }

            var afterRamp = new Waypoint() { Position = { y = rampEnd.Position.y, x = PathHelpers.WaypointAreaLimits.xMin * 2 } };

            return new Waypoints() { rampStart, rampEnd, afterRamp };
        }
    }
}

/*
 * Generates a square-wave path that steps horizontally across the area, alternating up and down
 * moves of one step height. UpdateParameters uses the spawn point to choose the horizontal
 * direction, the first vertical direction, the step height and the step width. GenerateWaypoints
 * then walks from the spawn point and emits a horizontal and then a vertical waypoint for each
 * step.
 */
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{

    public class StepWaveHorizontalTransientPath : TransientPath
    {
        private float _stepWidth = 4;
        private float _stepHeight = 2;
        private float _minStepHeight = 2;
        private Interval _stepWidthInterval = new Interval(2, 6);

        /// <summary>
        /// 1 for going up, -1 going down
        /// </summary>
        private int _verticalSign = 1;
        /// <summary>
        /// 1 for going right, -1 for going left
        /// </summary>
        private int _horizontalSign = -1;

        public StepWaveHorizontalTransientPath(SpawningAreas spawningArea) : base(spawningArea)
        {
            UpdateParameters();
            Waypoints = GenerateWaypoints();
        }

        public StepWaveHorizontalTransientPath(Vector2 spawningPoint) : base(spawningPoint)
        {
            UpdateParameters();
            Waypoints = GenerateWaypoints();
        }

        protected sealed override Waypoints GenerateWaypoints()
        {
            var waypoints = new Waypoints();
            // Example: xMax 8 and step width 4 give 2 + ceil(16 / 4) = 6. The loop then runs 12
            // times, adds 24 waypoints and covers 48 units horizontally.
            var iterations = 2 + Mathf.CeilToInt((PathHelpers.WaypointAreaLimits.xMax * 2) / _stepWidth);
            var lastWaypoint = StartingPoint;
            for (int i = 0; i < iterations * 2; i++)
            {
                var horizontalPositionTarget = new Waypoint { Position = { x = lastWaypoint.x + _horizontalSign * _stepWidth, y = lastWaypoint.y } };
                var verticalPositionTarget = new Waypoint { Position = { x = lastWaypoint.x + _horizontalSign * _stepWidth, y = lastWaypoint.y + _verticalSign * _stepHeight } };

                waypoints.Add(horizontalPositionTarget);
                waypoints.Add(verticalPositionTarget);

                lastWaypoint = verticalPositionTarget.Position;
                // Flipping after every step alternates between the spawn height and one step above
                // or below it. The even loop count leaves _verticalSign back at its starting
                // value.
                _verticalSign = _verticalSign * -1;
            }

            return waypoints;
        }

        private void UpdateParameters()
        {
            // A spawn left of zero moves right. A spawn above zero starts downward, with a step
            // height of at most its distance to yMin.
            if (StartingPoint.x < 0) { _horizontalSign *= -1; }

            if (StartingPoint.y > 0)
            {
                _verticalSign *= -1;

                _stepHeight = Random.Range(_minStepHeight, Mathf.Abs(PathHelpers.WaypointAreaLimits.yMin - StartingPoint.y));
            }
            else
            {
                _stepHeight = Random.Range(_minStepHeight, Mathf.Abs(PathHelpers.WaypointAreaLimits.yMax - StartingPoint.y));
            }

            _stepWidth = Random.Range(_stepWidthInterval.Start, _stepWidthInterval.End);
        }
    }
}

/*
 * Creates a path that holds one x position and moves only vertically: first to the centre line,
 * then up and down by a strafing interval around the spawn height. The interval is passed in
 * directly or derived from a fraction of the world height. The x position is a fraction of the
 * world width, 0.85 unless given.
 */
namespace Assets.Scripts.System.Pathing
{
    using Models;
    using Unity.Helpers;
    using UnityEngine;

    public class VerticalStrafingPath : CyclicWaypointsPath
    {
        #region Attributes

        private readonly Interval _strafingInterval;
        private readonly float _xoffset = 0.85f;

        #endregion

        public VerticalStrafingPath(SpawningAreas spawningArea, float screenPercentage) : base(spawningArea)
        {
            // Example: a world height of 5 and a fraction of 0.8 give Start 4 and End -4.
            _strafingInterval = new Interval()
            {
                Start = ScreenHelpers.WorldSize.y * screenPercentage,
                End = -ScreenHelpers.WorldSize.y * screenPercentage,
            };
            Waypoints = GenerateWaypoints();
        }

        public VerticalStrafingPath(Vector2 spawningPoint, Interval strafingInterval) : base(spawningPoint)
        {
            _strafingInterval = strafingInterval;
            Waypoints = GenerateWaypoints();
        }

        public VerticalStrafingPath(Vector2 spawningPoint, float screenPercentage) : base(spawningPoint)
        {
            _strafingInterval = new Interval()
            {
                Start = ScreenHelpers.WorldSize.y * screenPercentage,
                End = -ScreenHelpers.WorldSize.y * screenPercentage,
            };
            Waypoints = GenerateWaypoints();
        }

        public VerticalStrafingPath(Vector2 spawningPoint, float screenPercentage, float xoffset) : base(spawningPoint)
        {
            _strafingInterval = new Interval()
            {
                Start = ScreenHelpers.WorldSize.y * screenPercentage,
                End = -ScreenHelpers.WorldSize.y * screenPercentage,
            };
            _xoffset = xoffset;
            Waypoints = GenerateWaypoints();
        }

        #region Methods
        protected sealed override System.Pathing.Waypoints GenerateWaypoints()
        {
            var waypoints = new System.Pathing.Waypoints();

            // With a spawn y of 1 and that interval, the waypoints sit at y 0, 5 and -3, all at x
            // = WorldSize.x * _xoffset.
            waypoints.Add(new Vector2(ScreenHelpers.WorldSize.x * _xoffset, 0));
            waypoints.Add(new Vector2(ScreenHelpers.WorldSize.x * _xoffset, StartingPoint.y + _strafingInterval.Start));
            waypoints.Add(new Vector2(ScreenHelpers.WorldSize.x * _xoffset, StartingPoint.y + _strafingInterval.End));

            return waypoints;
        }

        #endregion
    }

}

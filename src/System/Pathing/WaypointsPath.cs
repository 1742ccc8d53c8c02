using Assets.Scripts.System.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{
    /// <summary>
    /// Path backed by a waypoint list, with distance-based arrival and a starting point chosen on
    /// construction.
    /// </summary>
    public abstract class WaypointsPath : Path
    {
        /// <summary>
        /// World-unit radius within which a waypoint counts as reached.
        /// </summary>
        private const float ArrivingDistance = 0.5f;

        /// <summary>
        /// Gets a waypoint at an index of the path.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public abstract override Waypoint GetWaypoint(int index);

        /// <summary>
        /// Generates the waypoints to the path
        /// </summary>
        /// <returns>Collection of waypoints</returns>
        protected abstract override Waypoints GenerateWaypoints();

        /// <summary>
        /// The starting point is set here, before derived constructors generate waypoints that
        /// depend on it.
        /// </summary>
        protected WaypointsPath(SpawningAreas spawningArea)
        {
            PathHelpers.SetupStartingPoint(this, spawningArea);
        }

        protected WaypointsPath(Vector2 spawningPoint)
        {
            PathHelpers.SetCustomStartingPoint(this, spawningPoint);
        }

        /// <summary>
        /// Checks if a target is close to it's destination, a waypoint
        /// </summary>
        /// <returns></returns>
        public override bool CheckArrival(Vector2 position, int index)
        {
            // Strict comparison: a distance of exactly 0.5 is not an arrival. The index must be
            // valid for the derived GetWaypoint.
            return (position - GetWaypoint(index).Position).magnitude < ArrivingDistance;
        }

        /// <summary>
        /// Gets the spawning point of a AbstractEnemy that will follow some path.
        /// </summary>
        /// <returns></returns>
        public override Vector2 GetStartingPoint()
        {
            return this.StartingPoint;
        }
    }
}

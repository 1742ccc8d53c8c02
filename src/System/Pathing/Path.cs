using Assets.Scripts.System.Pathing.Builder;
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{
    /// <summary>
    /// Base for every enemy route: an ordered list of waypoints plus the point where the follower
    /// spawns.
    /// </summary>
    public abstract class Path
    {
        #region Attributes

        private Vector2 _startingPoint;
        protected PathWaypointBuilder Builder;

        #endregion

        /// <summary>
        /// The builder is created here, before any derived constructor runs, so subclasses can use
        /// it while generating their waypoints.
        /// </summary>
        protected Path()
        {
            // The builder receives the list instance held at this moment; a subclass that later
            // assigns a new Waypoints list leaves the builder pointing at the earlier one.
            Builder = new PathWaypointBuilder(this, Waypoints);
        }

        public Waypoints Waypoints = new Waypoints();

        /// <summary>
        /// Gets a waypoint at an index of the path.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public abstract Waypoint GetWaypoint(int index);

        /// <summary>
        /// Checks if a target is close to it's destination, a waypoint
        /// </summary>
        /// <returns></returns>
        public abstract bool CheckArrival(Vector2 position, int index);

        /// <summary>
        /// Gets the spawning point of a element that will follow some path.
        /// </summary>
        /// <returns></returns>
        public abstract Vector2 GetStartingPoint();
        
        /// <summary>
        /// Generates the waypoints to the path
        /// </summary>
        /// <returns>Collection of waypoints</returns>
        protected abstract Waypoints GenerateWaypoints();


        #region Properties

        /// <summary>
        /// Set to true by TransientPath, for routes that pass through once and exit.
        /// </summary>
        public bool IsTransient { get; set; }
        public Vector2 StartingPoint { get { return _startingPoint; } set { _startingPoint = value; } }

        #endregion
    }
}

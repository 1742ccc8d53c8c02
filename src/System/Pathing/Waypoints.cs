using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{
    /// <summary>
    /// Represents a collection of <see cref="Waypoint"/>.
    /// </summary>
    public class Waypoints : List<Waypoint>
    {
        /// <summary>
        /// Convenience overload; the waiting time defaults to 0, so the follower does not stop.
        /// </summary>
        public void Add(Vector2 waypointPosition, float waitingTime = 0)
        {
            this.Add(new Waypoint() { Position = waypointPosition, WaitingTime = waitingTime });
        }
    }

    /// <summary>
    /// Defines a waypoint that has a position and a waiting time.
    /// </summary>
    public class Waypoint
    {
        /// <summary>
        /// Position of the waypoint in the world.
        /// </summary>
        public Vector2 Position;

        /// <summary>
        ///  Time the object stops at this point.
        /// </summary>
        public float WaitingTime;
    }
}

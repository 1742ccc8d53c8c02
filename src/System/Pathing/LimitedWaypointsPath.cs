/*
 * Base for paths that end: an index past the last waypoint keeps returning the last one.
 * SetWaypoint builds a one-point list for subclasses that want a fixed end point instead of
 * generated ones.
 */
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{
	public abstract class LimitedWaypointsPath : WaypointsPath
	{
		protected LimitedWaypointsPath(SpawningAreas spawningArea) : base(spawningArea) { }
		protected LimitedWaypointsPath(Vector2 spawningPoint) : base(spawningPoint) { }
		protected LimitedWaypointsPath(Vector2 spawningPoint, Vector2 endPoint) : base(spawningPoint) { }
		protected abstract override Waypoints GenerateWaypoints();

		public override Waypoint GetWaypoint(int index)
		{
			// For example, with three points, index 7 returns point 2. An empty list makes this
			// throw.
			return index >= Waypoints.Count ? Waypoints[Waypoints.Count - 1] : Waypoints[index];
		}

		protected virtual Waypoints SetWaypoint(Vector2 endPoint)
		{
			var waypoint = new Waypoints();
			waypoint.Add(endPoint);
			return waypoint;
		}
	}
}

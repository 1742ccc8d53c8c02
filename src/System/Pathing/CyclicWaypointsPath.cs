/*
 * Base for looping paths: waypoint indexes wrap with modulo, so index 5 on four points returns
 * point 1. Subclasses supply GenerateWaypoints, and an empty list makes the modulo throw.
 */
using Assets.Scripts.System.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{
	public abstract class CyclicWaypointsPath : WaypointsPath
	{
		protected CyclicWaypointsPath(SpawningAreas spawningArea) : base(spawningArea) { }
		protected CyclicWaypointsPath(Vector2 spawningPoint) : base(spawningPoint) { }
		protected abstract override Waypoints GenerateWaypoints();

		public override Waypoint GetWaypoint(int index)
		{
			return Waypoints[index % Waypoints.Count];
		}
	}
}

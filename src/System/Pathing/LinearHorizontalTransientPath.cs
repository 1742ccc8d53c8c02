/*
 * Transient path with one waypoint at the same height, across the origin at twice the starting
 * distance; for example, start (8, 2) leads to (-16, 2).
 */
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{
	public class LinearHorizontalTransientPath : TransientPath
	{
		public LinearHorizontalTransientPath(SpawningAreas spawningArea)
			: base(spawningArea)
		{
			Waypoints = GenerateWaypoints();
		}

		public LinearHorizontalTransientPath(Vector2 spawningPoint)
			: base(spawningPoint)
		{
			Waypoints = GenerateWaypoints();
		}

		protected sealed override Waypoints GenerateWaypoints()
		{
			var points = new Waypoints();
			points.Add(new Vector2(-StartingPoint.x * 2, StartingPoint.y));
			return points;
		}
	}
}

/*
 * Four points on the ray from the start through the given waypoint: halfway, the waypoint itself,
 * then 2 and 10 times the offset. For example, start (0,0) and waypoint (1,2) give (0.5,1), (1,2),
 * (2,4) and (10,20).
 */
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{
	public class LinearTransientPath : TransientPath
	{
		private readonly Vector2 _waypoint;

		public LinearTransientPath(SpawningAreas spawningArea, Vector2 waypoint)
			: base(spawningArea)
		{
			// Stored before GenerateWaypoints runs, because that method reads it.
			_waypoint = waypoint;
			Waypoints = GenerateWaypoints();
		}

		public LinearTransientPath(Vector2 spawningPoint, Vector2 waypoint)
			: base(spawningPoint)
		{
			_waypoint = waypoint;
			Waypoints = GenerateWaypoints();
		}

		protected sealed override Waypoints GenerateWaypoints()
		{
			var points = new Waypoints();
			points.Add(StartingPoint + (_waypoint - StartingPoint) * 0.5f);
			points.Add(_waypoint);
			points.Add(StartingPoint + (_waypoint - StartingPoint) * 2);
			points.Add(StartingPoint + (_waypoint - StartingPoint) * 10);

			return points;
		}
	}
}

/*
 * Path that ends at one point, which is either the end point the caller gives or a random point
 * inside the world size pulled toward the origin. Being a limited path, it keeps returning that
 * single waypoint for every index.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{
	public class LinearHorizontalToStaticPath : LimitedWaypointsPath
	{
		/// <summary>
		/// Scale applied to the random point; for example, a draw of (5, -2) becomes (4.5, -1.8).
		/// </summary>
		private float _offset = 0.9F;

		/// <summary>
		/// These limits read ScreenHelpers.WorldSize when the object is created, before any
		/// constructor body calls GenerateWaypoints.
		/// </summary>
		private readonly Interval _xLimits = new Interval { Start = -ScreenHelpers.WorldSize.x, End = ScreenHelpers.WorldSize.x };
		private readonly Interval _yLimits = new Interval { Start = -ScreenHelpers.WorldSize.y, End = ScreenHelpers.WorldSize.y };

		public LinearHorizontalToStaticPath(SpawningAreas spawningArea)
			: base(spawningArea)
		{
			Waypoints = GenerateWaypoints();
		}

		public LinearHorizontalToStaticPath(SpawningAreas spawningArea, Vector2 endPoint)
			: base(spawningArea)
		{
			Waypoints = SetWaypoint(endPoint);
		}

		public LinearHorizontalToStaticPath(Vector2 spawningPoint)
			: base(spawningPoint)
		{
			Waypoints = GenerateWaypoints();
		}

		public LinearHorizontalToStaticPath(Vector2 spawningPoint, Vector2 endPoint)
			: base(spawningPoint)
		{
			Waypoints = SetWaypoint(endPoint);
		}

		protected sealed override Waypoints GenerateWaypoints()
		{
			var points = new Waypoints();
			points.Add(new Vector2(
				Random.Range(_xLimits.Start, _xLimits.End),
				Random.Range(_yLimits.Start, _yLimits.End)) * _offset);
			return points;
		}
	}
}

/*
 * One waypoint: the starting point reflected through the origin, plus a random offset of up to the
 * world size on each axis. For example, start (6, 3) with offsets (1, -2) gives (-5, -5).
 */
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{
	public class LinearRandomTransientPath : TransientPath
	{
		public LinearRandomTransientPath(SpawningAreas spawningArea)
			: base(spawningArea)
		{
			Waypoints = GenerateWaypoints();
		}

		public LinearRandomTransientPath(Vector2 spawningPoint)
			: base(spawningPoint)
		{
			Waypoints = GenerateWaypoints();
		}

		protected sealed override Waypoints GenerateWaypoints()
		{
			var points = new Waypoints();
			points.Add(new Vector2(
				-StartingPoint.x +
				Random.Range(-ScreenHelpers.WorldSize.x, ScreenHelpers.WorldSize.x),
				-StartingPoint.y +
				Random.Range(-ScreenHelpers.WorldSize.y, ScreenHelpers.WorldSize.y)));
			return points;
		}
	}
}

/*
 * One waypoint with the same x and with y mirrored and doubled; for example, start (3, 5) leads to
 * (3, -10).
 */
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{
	public class LinearVerticalTransientPath : TransientPath
	{
		public LinearVerticalTransientPath(SpawningAreas spawningArea)
			: base(spawningArea)
		{
			Waypoints = GenerateWaypoints();
		}

		public LinearVerticalTransientPath(Vector2 spawningPoint)
			: base(spawningPoint)
		{
			Waypoints = GenerateWaypoints();
		}

		protected sealed override Waypoints GenerateWaypoints()
		{
			var points = new Waypoints();
			points.Add(new Vector2(StartingPoint.x, -StartingPoint.y * 2));
			return points;
		}
	}
}

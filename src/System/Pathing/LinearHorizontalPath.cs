/*
 * Cyclic two-point path at the starting height, running from -WorldSize.x on the left to 90% of
 * WorldSize.x on the right and then wrapping back. GenerateWaypoints reads StartingPoint, so each
 * constructor calls it in its body, after the base constructor has run.
 */
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{
	public class LinearHorizontalPath : CyclicWaypointsPath
	{
		public LinearHorizontalPath(SpawningAreas spawningArea)
			: base(spawningArea)
		{
			Waypoints = GenerateWaypoints();
		}

		public LinearHorizontalPath(Vector2 spawningPoint)
			: base(spawningPoint)
		{
			Waypoints = GenerateWaypoints();
		}

		protected sealed override Waypoints GenerateWaypoints()
		{
			var points = new Waypoints();
			points.Add(new Vector2(-ScreenHelpers.WorldSize.x, StartingPoint.y));
			points.Add(new Vector2(ScreenHelpers.WorldSize.x * 0.9f, StartingPoint.y));
			return points;
		}
	}
}

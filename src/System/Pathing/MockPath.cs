/*
 * Path that only has a starting point, set through PathHelpers from a spawning area or a given
 * point. It has no waypoints: GetWaypoint and GenerateWaypoints return null, and CheckArrival
 * always returns false, so callers must cope with a null waypoint.
 */
using Assets.Scripts.System.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{
	public class MockPath : Path
	{
		public MockPath(SpawningAreas spawningArea)
		{
			PathHelpers.SetupStartingPoint(this, spawningArea);
		}

		public MockPath(Vector2 spawningPoint)
		{
			PathHelpers.SetCustomStartingPoint(this, spawningPoint);
		}

		public override Waypoint GetWaypoint(int index)
		{
			return null;
		}

		public override bool CheckArrival(Vector2 position, int index)
		{
			return false;
		}

		public override Vector2 GetStartingPoint()
		{
			return StartingPoint;
		}

		protected override Waypoints GenerateWaypoints()
		{
			return null;
		}

	}
}

/*
 * Cyclic path base that adds helpers for nine anchor points on the waypoint area. Corners take
 * both coordinates from PathHelpers.WaypointAreaLimits, and the middle helpers use 0 for the
 * centred coordinate. GetBottomMiddle takes its y as the negated yMax instead of yMin.
 */
using Assets.Scripts.System.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Pathing
{
	public abstract class EdgeWaypointsPath : CyclicWaypointsPath
	{
		protected EdgeWaypointsPath(SpawningAreas spawningArea) : base(spawningArea) { }
		protected EdgeWaypointsPath(Vector2 spawningPoint) : base(spawningPoint) { }
		protected abstract override Waypoints GenerateWaypoints();

		public Vector2 GetTopRight()
		{
			return new Vector2(PathHelpers.WaypointAreaLimits.xMax, PathHelpers.WaypointAreaLimits.yMax);
		}

		public Vector2 GetTopMiddle()
		{
			return new Vector2(0f, PathHelpers.WaypointAreaLimits.yMax);
		}

		public Vector2 GetTopLeft()
		{
			return new Vector2(PathHelpers.WaypointAreaLimits.xMin, PathHelpers.WaypointAreaLimits.yMax);
		}

		public Vector2 GetMiddleRight()
		{
			return new Vector2(PathHelpers.WaypointAreaLimits.xMax, 0f);
		}

		public Vector2 GetMiddleMiddle()
		{
			return new Vector2(0, 0);
		}

		public Vector2 GetMiddleLeft()
		{
			return new Vector2(PathHelpers.WaypointAreaLimits.xMin, 0f);
		}

		public Vector2 GetBottomRight()
		{
			return new Vector2(PathHelpers.WaypointAreaLimits.xMax, PathHelpers.WaypointAreaLimits.yMin);
		}

		public Vector2 GetBottomMiddle()
		{
			return new Vector2(0f, -PathHelpers.WaypointAreaLimits.yMax);
		}

		public Vector2 GetBottomLeft()
		{
			return new Vector2(PathHelpers.WaypointAreaLimits.xMin, PathHelpers.WaypointAreaLimits.yMin);
		}
	}
}

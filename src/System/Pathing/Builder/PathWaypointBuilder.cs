/*
 * Fluent builder that appends waypoints to a list the caller supplies, with each step starting
 * from the last point added. A Referencial sets the frame: Regular by default, or YInverted once
 * MirrorXIfRequired sees a starting point above zero, which mirrors angles and swaps the down and
 * up limits. GoDown moves at an angle by a distance based on how far the last point is from the
 * frame's down limit.
 */
using System;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Pathing.Builder
{
	public class PathWaypointBuilder
	{
		public Waypoints Waypoints;
		private Referencial _referencial;
		private Vector2 _lastPoint;

		public PathWaypointBuilder(Path p, Waypoints waypoints)
		{
			Waypoints = waypoints;
			_referencial = Referencial.Regular;
		}

		public PathWaypointBuilder From(Vector2 point, float waitingTime = 0)
		{
			return AddWaypoint(point);
		}

		private PathWaypointBuilder AddWaypoint(Vector2 point, float waitingTime = 0)
		{
			_lastPoint = point;
			Waypoints.Add(new Waypoint { Position = _lastPoint, WaitingTime = waitingTime });
			return this;
		}

		/// <summary>
		/// Keeps x, snaps y to 0 and adds that point.
		/// </summary>
		public PathWaypointBuilder GoToCenterY()
		{
			_lastPoint = new Vector2(_lastPoint.x, 0);
			return AddWaypoint(_lastPoint);
		}

		public PathWaypointBuilder GoDownVisible(float euler = 0f, bool randomDistance = false)
		{
			return GoDown(@euler, 0f, randomDistance);
		}

		/// <summary>
		/// A distance of -1 means twice the base distance to the down limit, which carries the path
		/// past it.
		/// </summary>
		public PathWaypointBuilder GoDownTransient(float euler = 0f)
		{
			return GoDown(euler, -1);
		}

		/// <summary>
		/// x1 = |dy / cos(270 - euler)| is the base distance. Then -1 becomes 2·x1, randomDistance
		/// replaces the distance with a draw from 0 to x1, a zero (including a zero draw) becomes
		/// x1, and any other value is used as given. The step is taken along the frame's angle, not
		/// along the raw euler.
		/// </summary>
		public PathWaypointBuilder GoDown(float euler = 0f, float distance = 0f, bool randomDistance = false)
		{
			var euler0 = Mathf.Deg2Rad * _referencial.GetAngle(euler);
			var dy = _lastPoint.y  - _referencial.Down;
			var x = Mathf.Cos((270-euler) * Mathf.Deg2Rad);
			var x1 = Mathf.Abs((float) dy / x);
			if (distance == -1) distance = x1*2;
			if (randomDistance) distance = UnityEngine.Random.Range(0, x1);
			if (distance == 0) distance = x1;

			var nextPoint = _lastPoint +
			                new Vector2(
				                distance * Mathf.Cos(euler0),
				                distance * Mathf.Sin(euler0));

			return AddWaypoint(nextPoint);
		}

		/// <summary>
		/// Must be called before the GoDown steps it should affect. Once the frame is YInverted,
		/// nothing here switches it back.
		/// </summary>
		public PathWaypointBuilder MirrorXIfRequired(Vector2 startingPoint)
		{
			if (startingPoint.y > 0)
			{
				_referencial = Referencial.YInverted;
			}

			return this;
		}

		private class Referencial
		{
			private readonly Func<float, float> _euler0;
			
			public float Down;
			public float Up;

			public float Right;
			public float Left;

			public Referencial(Func<float, float> euler0Gen, float down, float up, float right, float left)
			{
				_euler0 = euler0Gen;
				Down = down;
				Up = up;
				Right = right;
				Left = left;
			}

			public float GetAngle(float euler)
			{
				return _euler0(euler);
			}

			/// <summary>
			/// Regular passes angles through unchanged. YInverted maps a to 360 - a, mirroring it
			/// across the x axis (for example 300 becomes 60), and uses yMax as Down and yMin as
			/// Up.
			/// </summary>
			public static Referencial Regular = new Referencial((a) => a, PathHelpers.WaypointAreaLimits.yMin, PathHelpers.WaypointAreaLimits.yMax, PathHelpers.WaypointAreaLimits.xMax, PathHelpers.WaypointAreaLimits.yMin);
			public static Referencial YInverted = new Referencial((a) => 180 + (180 - a), PathHelpers.WaypointAreaLimits.yMax, PathHelpers.WaypointAreaLimits.yMin, PathHelpers.WaypointAreaLimits.xMax, PathHelpers.WaypointAreaLimits.yMin);
		}
	}
}

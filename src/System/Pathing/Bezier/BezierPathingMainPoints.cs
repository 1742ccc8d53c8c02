/*
 * Holds random control data for a closed Bezier loop: four waypoints, a random tangent point for
 * each one, and each tangent mirrored through its waypoint. It also declares a holder for three
 * area rectangles and the list types that build curve stages.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Pathing.Bezier
{
	public class BezierPathingMainPoints
	{
		public Waypoints Waypoints = new Waypoints();
		public Tangents Tangents = new Tangents();
		public Tangents MirrorTangents = new Tangents();

		private int _bezierWaypoints = 4;

		public BezierPathingMainPoints()
		{
			for (var i = 0; i < _bezierWaypoints; i++)
			{
				Waypoints.Add(PathHelpers.WaypointAreaLimits.GetRandomPoint(),0);
				Tangents.Add(PathHelpers.WaypointAreaLimits.GetRandomPoint());
				// The mirror reads Waypoints[i] and Tangents[i], so it must come after both are
				// added in this iteration.
				MirrorTangents.Add(Tangents.GetMirror(i, Waypoints[i].Position));
			}
		}

	}

	public abstract class IBezierAreas
	{
		public Rect spawnArea;
		public Rect approachArea;
		public Rect loopingArea;

		public Rect SpawnArea { get { return spawnArea; } }
		public Rect ApproachArea { get { return approachArea; } }
		public Rect LoopingArea { get { return loopingArea; } }
	}

	public class Stage : List<Vector2>
	{
	}

	public class Tangents : List<Vector2>
	{
		/// <summary>
		/// Reflects the stored tangent through mirroringPoint as 2P - T. For example, point (1,1)
		/// with tangent (3,2) gives (-1,0), which puts both handles on one line through the
		/// waypoint.
		/// </summary>
		public Vector2 GetMirror(int tangentIndex, Vector2 mirroringPoint)
		{
			return 2 * mirroringPoint - this[tangentIndex];
		}
	}
}

/*
 * Builds a looping path from the random main points. Each neighbouring pair of waypoints, plus the
 * last one back to the first, becomes a cubic Bezier stage, and each stage is sampled at ten even
 * steps. Because the path is cyclic, GetWaypoint repeats these samples forever.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using Assets.Scripts.System.Pathing.Bezier;

namespace Assets.Scripts.System.Pathing
{
	public class BezierPath : CyclicWaypointsPath
	{
		private readonly BezierPathingMainPoints _bezierPathingMainPoints;
		private const int BezierSteps = 10;

		private List<Stage> _loopPath = new List<Stage>();

		public BezierPath(SpawningAreas spawningArea)
			: base(spawningArea)
		{
			// Must exist before GenerateWaypoints runs, because that method reads it.
			_bezierPathingMainPoints = new BezierPathingMainPoints();
			Waypoints = GenerateWaypoints();
		}

		public BezierPath(Vector2 spawningPoint)
			: base(spawningPoint)
		{
			_bezierPathingMainPoints = new BezierPathingMainPoints();
			Waypoints = GenerateWaypoints();
		}

		/// <summary>
		/// With four main points the stages are 0→1, 1→2, 2→3 and 3→0, which gives 40 points. Steps
		/// start at 1, so each stage skips t = 0, since that start point is the previous stage's
		/// end at t = 1.
		/// </summary>
		protected sealed override Waypoints GenerateWaypoints()
		{
			var points = new Waypoints();

			var i = 1;

			for (; i < _bezierPathingMainPoints.Waypoints.Count; i++)
			{
				_loopPath.Add(GenerateStage(i - 1, i));
			}

			_loopPath.Add(GenerateStage(i - 1, 0));

			for (var stageIndex = 0; stageIndex < _loopPath.Count; stageIndex++)
			{
				for (var step = 1; step <= BezierSteps; step++)
				{
					var t = (float)step / BezierSteps;
					points.Add(CalculatePosition(t, _loopPath[stageIndex]));
				}
			}

			return points;
		}

		/// <summary>
		/// Cubic Bezier written as a polynomial, and it needs four points. At t = 0 it returns
		/// points[0], and at t = 1 the sum a+b+c+d reduces to points[3].
		/// </summary>
		private Vector2 CalculatePosition(float t, IList<Vector2> points)
		{
			var a = -points[0] + 3 * points[1] - 3 * points[2] + points[3];
			var b = 3 * points[0] - 6 * points[1] + 3 * points[2];
			var c = -3 * points[0] + 3 * points[1];
			var d = points[0];

			return t * t * t * a + t * t * b + t * c + d;
		}

		/// <summary>
		/// Control order is the start waypoint, its mirrored tangent as the outgoing handle, the
		/// end's tangent as the incoming handle, and the end waypoint.
		/// </summary>
		private Stage GenerateStage(int from, int to)
		{
			var stage = new Stage();

			stage.Add(_bezierPathingMainPoints.Waypoints[from].Position);
			stage.Add(_bezierPathingMainPoints.MirrorTangents[from]);
			stage.Add(_bezierPathingMainPoints.Tangents[to]);
			stage.Add(_bezierPathingMainPoints.Waypoints[to].Position);

			return stage;
		}
	}
}

// Stand-in for the UnityEngine API: Collider2D and the Box, Circle and Polygon colliders, and
// PhysicsMaterial2D. They store their values; Physics2D.Raycast reads the shapes.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The body is empty in this stub, unlike Unity, whose PhysicsMaterial2D carries friction and
	/// bounciness.
	/// </summary>
	public sealed class PhysicsMaterial2D : Object
	{
	}

	public abstract class Collider2D : Behaviour
	{
		protected Collider2D()
		{
		}

		public bool isTrigger { get; set; }

		public Vector2 offset { get; set; }

		public PhysicsMaterial2D sharedMaterial { get; set; }

		public bool usedByEffector { get; set; }

		/// <summary>The distance along the ray to the shape's first point, or null if it misses.</summary>
		internal abstract float? Cast(Vector2 origin, Vector2 direction, float distance);

		internal Vector2 ToWorld(Vector2 local)
		{
			return transform.TransformPoint(offset + local);
		}
	}

	public sealed class BoxCollider2D : Collider2D
	{
		public BoxCollider2D()
		{
			size = new Vector2(1f, 1f);
		}

		public Vector2 size { get; set; }

		internal override float? Cast(Vector2 origin, Vector2 direction, float distance)
		{
			var h = size / 2f;
			var corners = new[]
			{
				ToWorld(new Vector2(-h.x, -h.y)),
				ToWorld(new Vector2(h.x, -h.y)),
				ToWorld(new Vector2(h.x, h.y)),
				ToWorld(new Vector2(-h.x, h.y))
			};
			return RayGeometry.CastPolygon(corners, origin, direction, distance);
		}
	}

	public sealed class CircleCollider2D : Collider2D
	{
		public CircleCollider2D()
		{
			radius = 0.5f;
		}

		public float radius { get; set; }

		internal override float? Cast(Vector2 origin, Vector2 direction, float distance)
		{
			var scale = transform.lossyScale;
			var worldRadius = radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Abs(scale.y));
			return RayGeometry.CastCircle(ToWorld(Vector2.zero), worldRadius, origin, direction, distance);
		}
	}

	public sealed class PolygonCollider2D : Collider2D
	{
		private readonly List<Vector2[]> _paths = new List<Vector2[]> { new Vector2[0] };

		/// <summary>Setting it resizes the path list; new paths are empty.</summary>
		public int pathCount
		{
			get { return _paths.Count; }
			set
			{
				if (value < 0)
					throw new System.ArgumentOutOfRangeException("value", "pathCount cannot be negative.");
				while (_paths.Count > value)
					_paths.RemoveAt(_paths.Count - 1);
				while (_paths.Count < value)
					_paths.Add(new Vector2[0]);
			}
		}

		public Vector2[] GetPath(int index)
		{
			CheckIndex(index);
			return (Vector2[])_paths[index].Clone();
		}

		public void SetPath(int index, Vector2[] points)
		{
			CheckIndex(index);
			if (points == null)
				throw new System.ArgumentNullException("points");
			_paths[index] = (Vector2[])points.Clone();
		}

		private void CheckIndex(int index)
		{
			if (index < 0 || index >= _paths.Count)
				throw new System.ArgumentOutOfRangeException("index", "Path " + index + " does not exist; set pathCount first.");
		}

		internal override float? Cast(Vector2 origin, Vector2 direction, float distance)
		{
			float? nearest = null;
			foreach (var path in _paths)
			{
				if (path.Length < 2)
					continue;
				var world = new Vector2[path.Length];
				for (var i = 0; i < path.Length; i++)
					world[i] = ToWorld(path[i]);
				var hit = RayGeometry.CastPolygon(world, origin, direction, distance);
				if (hit.HasValue && (!nearest.HasValue || hit.Value < nearest.Value))
					nearest = hit;
			}
			return nearest;
		}
	}
}

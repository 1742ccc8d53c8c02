// Stand-in for the UnityEngine API: Physics2D.Raycast and RaycastHit2D, a query over the colliders'
// shapes (there is no contact detection).
namespace UnityEngine
{
	public struct RaycastHit2D
	{
		public Vector2 point { get; internal set; }

		public Collider2D collider { get; internal set; }

		public float distance { get; internal set; }

		public static implicit operator bool(RaycastHit2D hit)
		{
			return !(hit.collider is null);
		}
	}

	public static class Physics2D
	{
		/// <summary>
		/// The nearest enabled Box, Circle or Polygon collider on an active scene object whose layer
		/// is in layerMask, along the normalised direction within distance; the default value when
		/// nothing is hit. A ray starting inside a shape hits it at distance 0.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			var dir = direction.normalized;
			var best = new RaycastHit2D();
			if (dir == Vector2.zero)
				return best;
			foreach (var collider in PhysicsWorld.LiveColliders())
			{
				if ((layerMask & (1 << collider.gameObject.layer)) == 0)
					continue;
				var hit = collider.Cast(origin, dir, distance);
				if (hit.HasValue && (best.collider is null || hit.Value < best.distance))
				{
					best.collider = collider;
					best.distance = hit.Value;
					best.point = origin + dir * hit.Value;
				}
			}
			return best;
		}
	}

	internal static class RayGeometry
	{
		internal static float? CastCircle(Vector2 center, float radius, Vector2 origin, Vector2 dir, float distance)
		{
			var m = origin - center;
			var c = Vector2.Dot(m, m) - radius * radius;
			if (c <= 0f)
				return 0f;
			var b = Vector2.Dot(m, dir);
			if (b > 0f)
				return null;
			var disc = b * b - c;
			if (disc < 0f)
				return null;
			var t = -b - Mathf.Sqrt(disc);
			return t <= distance ? t : (float?)null;
		}

		/// <summary>A closed polygon given by its corners in order.</summary>
		internal static float? CastPolygon(Vector2[] corners, Vector2 origin, Vector2 dir, float distance)
		{
			if (Contains(corners, origin))
				return 0f;
			float? nearest = null;
			for (var i = 0; i < corners.Length; i++)
			{
				var a = corners[i];
				var b = corners[(i + 1) % corners.Length];
				var t = CastSegment(a, b, origin, dir);
				if (t.HasValue && t.Value <= distance && (!nearest.HasValue || t.Value < nearest.Value))
					nearest = t;
			}
			return nearest;
		}

		private static float? CastSegment(Vector2 a, Vector2 b, Vector2 origin, Vector2 dir)
		{
			var edge = b - a;
			var denom = Cross(dir, edge);
			if (Mathf.Abs(denom) < 1e-9f)
				return null;
			var diff = a - origin;
			var t = Cross(diff, edge) / denom;
			var u = Cross(diff, dir) / denom;
			if (t < 0f || u < 0f || u > 1f)
				return null;
			return t;
		}

		private static bool Contains(Vector2[] corners, Vector2 p)
		{
			var inside = false;
			for (int i = 0, j = corners.Length - 1; i < corners.Length; j = i++)
			{
				var a = corners[i];
				var b = corners[j];
				if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x)
					inside = !inside;
			}
			return inside;
		}

		private static float Cross(Vector2 a, Vector2 b)
		{
			return a.x * b.y - a.y * b.x;
		}
	}
}

/*
 * Clones a 2D collider onto another GameObject by adding a collider of the same concrete type. It
 * copies the shared settings (trigger flag, offset, physics material, effector use), then the
 * shape: box size, circle radius or every polygon path. Any other collider type logs an error and
 * returns null without adding a component. The AnyEnabled overloads report whether a non-null
 * collider is enabled; an empty input gives false.
 */
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Unity.Helpers
{
	public static class Collider2DHelpers
	{
		public static Collider2D CopyTo(this Collider2D collider2D, GameObject gameObject)
		{
			if (collider2D is BoxCollider2D)
			{
				var boxCollider2D = gameObject.AddComponent<BoxCollider2D>();
        var copyFrom = collider2D as BoxCollider2D;
				boxCollider2D.CopyCollider2DPropertiesFrom(copyFrom);
        boxCollider2D.size = copyFrom.size;
				return boxCollider2D;
			}

			if (collider2D is CircleCollider2D)
			{
				var circleCollider2D = gameObject.AddComponent<CircleCollider2D>();
				var copyFrom = collider2D as CircleCollider2D;
  			circleCollider2D.CopyCollider2DPropertiesFrom(copyFrom);
        circleCollider2D.radius = copyFrom.radius;
        return circleCollider2D;
      }

			if (collider2D is PolygonCollider2D)
			{
				var polygonCollider2D = gameObject.AddComponent<PolygonCollider2D>();
        var copyFrom = collider2D as PolygonCollider2D;

        polygonCollider2D.CopyCollider2DPropertiesFrom(copyFrom);

        // pathCount is set before the loop so that every SetPath index is valid on the new
        // collider.
        polygonCollider2D.pathCount = copyFrom.pathCount;
        for (int i = 0; i < copyFrom.pathCount; i++)
        {
          polygonCollider2D.SetPath(i, copyFrom.GetPath(i));
        }
        return polygonCollider2D;
			}

			Debug.LogError("Copying collider of type " + collider2D.GetType().Name + " not configured.");
			return null;
		}

    public static void CopyCollider2DPropertiesFrom(this Collider2D myCollider2D, Collider2D otherCollider2D)
    {
      // Shape data is not copied here; CopyTo sets it for each type.
      myCollider2D.isTrigger = otherCollider2D.isTrigger;
      myCollider2D.offset = otherCollider2D.offset;
      myCollider2D.sharedMaterial = otherCollider2D.sharedMaterial;
      myCollider2D.usedByEffector = otherCollider2D.usedByEffector;
    }

    public static bool AnyEnabled(this Collider2D[] colliders)
    {
      return colliders.Any(collider => collider != null && collider.enabled);
		}

		public static bool AnyEnabled(this global::System.Collections.Generic.IEnumerable<Collider2D> colliders)
		{
			return colliders.Any(collider => collider != null && collider.enabled);
		}
	}
}

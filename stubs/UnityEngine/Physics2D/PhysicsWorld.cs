// Stand-in for the UnityEngine API, engine side: the physics step that the frame loop runs after
// each FixedUpdate, and the colliders that queries see.
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class PhysicsWorld
	{
		/// <summary>Integrates every body on an active scene object, in creation order.</summary>
		internal static void Step(float dt)
		{
			foreach (var body in Lifecycle.LiveComponents<Rigidbody2D>())
			{
				if (InScene(body))
					body.Integrate(dt);
			}
		}

		/// <summary>The enabled colliders on active scene objects, in creation order.</summary>
		internal static IEnumerable<Collider2D> LiveColliders()
		{
			foreach (var collider in Lifecycle.LiveComponents<Collider2D>())
			{
				if (collider.enabled && InScene(collider))
					yield return collider;
			}
		}

		private static bool InScene(Component component)
		{
			var go = component._gameObject;
			return component._live && !component._destroyed && !(go is null) && !go._destroyed && go.activeInHierarchy;
		}
	}
}

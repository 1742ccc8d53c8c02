// Stand-in for the UnityEngine API, host side: the contact messages that the physics would send. The
// stand-in detects no contacts, so a host (a test) reports them here.
using System;

namespace UnityEngine.StandIn
{
	public static class StandInPhysics
	{
		/// <summary>
		/// Sends OnTriggerEnter2D to the scripts of both objects, each receiving the other collider, as the
		/// engine would: disabled scripts receive it too. Returns false, sending nothing, unless both
		/// colliders are enabled, alive and on active objects.
		/// </summary>
		public static bool TriggerEnter(Collider2D a, Collider2D b)
		{
			return Touching(a, b) && DeliverTrigger("OnTriggerEnter2D", a, b);
		}

		/// <summary>OnTriggerStay2D under the same rule as TriggerEnter.</summary>
		public static bool TriggerStay(Collider2D a, Collider2D b)
		{
			return Touching(a, b) && DeliverTrigger("OnTriggerStay2D", a, b);
		}

		/// <summary>OnTriggerExit2D; it is also sent when a collider has been disabled in the meantime.</summary>
		public static bool TriggerExit(Collider2D a, Collider2D b)
		{
			return Alive(a) && Alive(b) && DeliverTrigger("OnTriggerExit2D", a, b);
		}

		/// <summary>
		/// Sends OnCollisionEnter2D to the scripts of both objects; each gets a Collision2D whose collider
		/// is the other one and whose otherCollider is its own.
		/// </summary>
		public static bool CollisionEnter(Collider2D a, Collider2D b)
		{
			if (!Touching(a, b))
				return false;
			Deliver(a.gameObject, "OnCollisionEnter2D", typeof(Collision2D), new Collision2D(b, a));
			Deliver(b.gameObject, "OnCollisionEnter2D", typeof(Collision2D), new Collision2D(a, b));
			return true;
		}

		private static bool DeliverTrigger(string message, Collider2D a, Collider2D b)
		{
			Deliver(a.gameObject, message, typeof(Collider2D), b);
			Deliver(b.gameObject, message, typeof(Collider2D), a);
			return true;
		}

		private static void Deliver(GameObject target, string message, Type parameter, object argument)
		{
			if (!target || !target.activeInHierarchy)
				return;
			var parameters = new[] { parameter };
			var args = new[] { argument };
			foreach (var component in target._components.ToArray())
			{
				if (component._live && !component._destroyed)
					Messages.Send(component, message, parameters, args);
			}
		}

		private static bool Touching(Collider2D a, Collider2D b)
		{
			return Alive(a) && Alive(b) && a.enabled && b.enabled;
		}

		private static bool Alive(Collider2D collider)
		{
			if (collider is null)
				throw new ArgumentNullException("collider");
			var go = collider._gameObject;
			return collider._live && !collider._destroyed && !(go is null) && !go._destroyed && go.activeInHierarchy;
		}
	}
}

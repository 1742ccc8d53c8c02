using Assets.Scripts.System.Collisions;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Assets.Scripts.IOToolkit.Views
{
	/// <summary>
	/// Turns the physics messages of its object into CollisionSignal dispatches (this view, the other
	/// object, the kind of contact), each when its CanDispatch hook allows it: trigger enter and exit
	/// by default, trigger stay and collision enter only where a subclass turns them on.
	/// </summary>
	public class CollisionAwareView : ViewBase
	{
		protected CollisionAwareView()
		{
		}

		/// <summary>
		/// Set by the level context; while it is null nothing is dispatched.
		/// </summary>
		public static Signal<View, GameObject, CollisionType> CollisionSignal { get; set; }

		public virtual bool CanDispatchOnTriggerEnterCollision(GameObject go)
		{
			return true;
		}

		public virtual bool CanDispatchOnTriggerStayCollision(GameObject go)
		{
			return false;
		}

		public virtual bool CanDispatchOnTriggerExitCollision(GameObject go)
		{
			return true;
		}

		public virtual bool CanDispatchOnCollisionEnterCollision(GameObject go)
		{
			return false;
		}

		/// <summary>
		/// Enables or disables every 2D collider of the object.
		/// </summary>
		public void SetCollider(bool enabled)
		{
			foreach (var col in GetComponents<Collider2D>())
				col.enabled = enabled;
		}

		protected virtual void OnTriggerEnter2D(Collider2D otherCollider2D)
		{
			if (CanDispatchOnTriggerEnterCollision(otherCollider2D.gameObject))
				Dispatch(otherCollider2D.gameObject, CollisionType.TriggerEnter);
		}

		protected virtual void OnTriggerStay2D(Collider2D otherCollider2D)
		{
			if (CanDispatchOnTriggerStayCollision(otherCollider2D.gameObject))
				Dispatch(otherCollider2D.gameObject, CollisionType.TriggerStay);
		}

		protected virtual void OnTriggerExit2D(Collider2D otherCollider2D)
		{
			if (CanDispatchOnTriggerExitCollision(otherCollider2D.gameObject))
				Dispatch(otherCollider2D.gameObject, CollisionType.TriggerExit);
		}

		protected virtual void OnCollisionEnter2D(Collision2D collision)
		{
			if (CanDispatchOnCollisionEnterCollision(collision.gameObject))
				Dispatch(collision.gameObject, CollisionType.CollisionEnter);
		}

		private void Dispatch(GameObject other, CollisionType type)
		{
			var signal = CollisionSignal;
			if (signal != null)
				signal.Dispatch(this, other, type);
		}
	}
}

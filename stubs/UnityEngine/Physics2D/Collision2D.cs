// Stand-in for the UnityEngine API: Collision2D, the argument of OnCollisionEnter2D.
namespace UnityEngine
{
	public class Collision2D
	{
		/// <summary>For hosts: collider is the incoming one, otherCollider the receiver's own.</summary>
		public Collision2D(Collider2D collider, Collider2D otherCollider)
		{
			this.collider = collider;
			this.otherCollider = otherCollider;
		}

		/// <summary>The incoming object.</summary>
		public GameObject gameObject
		{
			get { return collider is null ? null : collider.gameObject; }
		}

		public Collider2D collider { get; private set; }

		public Collider2D otherCollider { get; private set; }
	}
}

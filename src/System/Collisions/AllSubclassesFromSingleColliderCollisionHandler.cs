/*
 * A collision handler whose colliders are the types ReflectionHelpers.GetAllSubTypes returns for
 * QCollider, computed on first read of Colliders and cached in CollidersList. Trigger and Collider
 * report the two type arguments.
 */
namespace Assets.Scripts.System.Collisions
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using Assets.Scripts.Unity.Helpers;
	using strange.extensions.mediation.impl;

	public abstract class AllSubclassesFromSingleColliderCollisionHandler<TTrigger, QCollider> : SingleColliderCollisionHandler<TTrigger, QCollider>
		where TTrigger : View
		where QCollider : View
	{
		public override ICollection<Type> Colliders
		{
			get
			{
				if (CollidersList != null) return this.CollidersList;
            
				CollidersList = ReflectionHelpers.GetAllSubTypes<QCollider>().ToList();
				return CollidersList;
			}
		}

		public override Type Trigger => typeof (TTrigger);
		protected override Type Collider => typeof (QCollider);
	}
}

/*
 * Adapts the untyped View-based handler calls to strongly typed overridable methods for one
 * trigger view type and one collider view type. Each public entry point casts its arguments with
 * as and forwards them to a protected virtual method that does nothing by default. A subclass
 * therefore overrides only the events it needs.
 */
using System;
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.framework.api;
using strange.extensions.injector.api;
using UnityEngine;

namespace Assets.Scripts.System.Collisions
{
    public abstract class SingleColliderCollisionHandler<TTrigger, QCollider> : ICollisionHandler
        where TTrigger : View
        where QCollider : View
    {
        public abstract Type Trigger { get; }
        protected abstract Type Collider { get; }

        protected List<Type> CollidersList;

        /// <summary>
        /// Built on first read as a one-element list holding Collider and cached in CollidersList.
        /// A subclass may fill CollidersList beforehand to report several types.
        /// </summary>
        public virtual ICollection<Type> Colliders
        {
            get { return CollidersList ?? (CollidersList = new List<Type> { Collider }); }
        }

        public void HandleOnTriggerEnter(View trigger, View collided)
        {
            // A view that is not of the expected type arrives as null, so overrides must handle
            // null arguments.
            HandleOnTriggerEnter(trigger as TTrigger, collided as QCollider);
        }

        public void HandleOnTriggerExit(View trigger, View collided)
        {
            HandleOnTriggerExit(trigger as TTrigger, collided as QCollider);
        }

        public void HandleOnTriggerStay(View trigger, View collided)
        {
            HandleOnTriggerStay(trigger as TTrigger, collided as QCollider);
        }


        /// <summary>
        /// Here the first view is treated as the trigger type and the second as the collider type.
        /// </summary>
        public void HandleOnCollisionEnter(View thisView, View otherView)
        {
            HandleOnCollisionEnter(thisView as TTrigger, otherView as QCollider);
        }

        protected virtual void HandleOnTriggerEnter(TTrigger mine, QCollider collider)
        {
        }

       

        protected virtual void HandleOnTriggerExit(TTrigger trigger, QCollider collider)
        {
        }

        protected virtual void HandleOnTriggerStay(TTrigger trigger, QCollider collider)
        {
        }

        protected virtual void HandleOnCollisionEnter(TTrigger trigger, QCollider collider)
        {
        }
    }
}

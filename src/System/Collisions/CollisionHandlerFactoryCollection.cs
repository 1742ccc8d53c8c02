/*
 * Defines a value-equality key over a trigger type and a collider type, and a collection of
 * collision handlers. The collection is filled from resolver parameters injected under a fixed
 * name once injection finishes.
 */
using System;
using JetBrains.Annotations;
using strange.extensions.injector.api;
using UnityEngine;

namespace Assets.Scripts.System.Collisions
{
    /// <summary>
    /// Two selectors are equal when both type properties match, so a selector can serve as a
    /// dictionary or set key.
    /// </summary>
    internal class CollisionSelector
    {
        public CollisionSelector()
        {
            
        }

        public Type Trigger { get; set; }
        public Type Collider { get; set; }

        protected bool Equals(CollisionSelector other)
        {
            return Trigger == other.Trigger && Collider == other.Collider;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((CollisionSelector)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null type hashes as 0. The trigger hash is multiplied by 397 and XORed with
                // the collider hash, and unchecked lets the multiplication wrap instead of
                // throwing on overflow.
                return ((Trigger != null ? Trigger.GetHashCode() : 0) * 397) ^ (Collider != null ? Collider.GetHashCode() : 0);
            }
        }
    }

    public class CollisionHandlerFactoryCollection : InjectionResolverCollection<ICollisionHandler>
    {
        public const string InjectionName = "CollisionInjection";

        public CollisionHandlerFactoryCollection()
        { }

        [Inject(InjectionName)]
        public InjectionResolverParams Params { get; set; }

        /// <summary>
        /// PostConstruct runs after property injection, so Params is already set when FillList
        /// reads it.
        /// </summary>
        [PostConstruct]
        public void ApplyParams()
        {
            FillList(Params);
        }
    }
}

/*
 * Handles physics contacts between mediation-library Views, with one method for each
 * CollisionType; Trigger and Colliders expose the view Type on the trigger side and the collection
 * of view Types on the other side.
 */
using System;
using System.Collections.Generic;
using strange.extensions.mediation.impl;

namespace Assets.Scripts.System.Collisions
{
    public interface ICollisionHandler
    {
        Type Trigger { get; }
        ICollection<Type> Colliders { get; }

        void HandleOnTriggerEnter(View trigger, View collided);
        void HandleOnTriggerExit(View trigger, View collided);
        void HandleOnTriggerStay(View trigger, View collided);
        void HandleOnCollisionEnter(View thisView, View otherView);
    }
}

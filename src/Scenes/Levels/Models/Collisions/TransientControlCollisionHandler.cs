/*
 * Removes enemies that leave a transient-control area while following a transient path. On trigger
 * exit it runs the base exit logic first. It then reports any such ship that still has health to
 * the WaveController and destroys its game object.
 */
using System;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Behaviours.Pathing;
using Assets.Scripts.System.Collisions;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Collisions
{
    class TransientControlCollisionHandler :
        AllSubclassesFromSingleColliderCollisionHandler<TransientControlView, SpacecraftView>
    {
        [Inject]
        public InjectionProxy<WaveController> WaveControllerProxy { get; set; }

        /// <summary>
        /// Resolved through the injected proxy on every read, not cached.
        /// </summary>
        private WaveController WaveController
        {
            get { return WaveControllerProxy.Proxy; }
        }

        protected override void HandleOnTriggerExit(TransientControlView trigger, SpacecraftView collider)
        {
            base.HandleOnTriggerExit(trigger, collider);
            var pathing = collider.GetComponent<EnemyPathingNavigationModule>();

            if (pathing == null || !pathing.Path.IsTransient)
            {
                return;
            }

            // Ships at zero health or below are left alone, because EnemyTookDamageSignal reports
            // those. The false argument sits where that signal passes its dealthByPlayer flag.
            if (collider.Spacecraft.Health > 0)
            {
                WaveController.SpacecraftDestroyed(collider.Spacecraft, false);
                UnityEngine.Object.Destroy(collider.gameObject);
            }
        }
    }
}

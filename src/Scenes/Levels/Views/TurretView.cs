/*
 * A spacecraft built from several child sprites whose hit and explosion handling covers the whole
 * hierarchy. Start collects the renderers of direct children whose names begin with Turret or
 * Body. Explode does not call the base. It disables the weapons module and each child
 * EnemyWeaponsModuleView's AI, disables every collider on this object, and fires isDead on every
 * animator in the hierarchy where that trigger exists.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class TurretView : SpacecraftView
    {
        private readonly List<SpriteRenderer> _turretComponentsSpriteRenderer = new List<SpriteRenderer>();

        public TurretView() { } 

        protected override void Start()
        {
            base.Start();
            for (int i = 0; i < transform.childCount; i++)
            {
                var child = transform.GetChild(i);

                // Only direct children are examined. Deeper descendants with matching names are
                // not collected.
                if (child.transform.name.StartsWith("Turret") || child.transform.name.StartsWith("Body"))
                {
                    _turretComponentsSpriteRenderer.Add(child.GetComponent<SpriteRenderer>());
                }
            }
        }

        public override void Explode()
        {
            var weaponsModuleView = GetComponent<WeaponsModuleView>();
            if (weaponsModuleView != null)
            {
                weaponsModuleView.IsEnabled = false;
            }
            var colliders = GetComponentsInChildren<EnemyWeaponsModuleView>();
            foreach (var col in colliders)
            {
                col.AiManager.IsEnabled = false;
            }

            var cols = GetComponents<Collider2D>();
            foreach (var col in cols)
            {
                col.enabled = false;
            }

            var animators = GetComponentsInChildren<Animator>();
            foreach (var animator in animators.Where(animator => animator != null))
            {
                animator.SetTriggerIfExists("isDead");
            }   
        }

        public override void StartHitBlinking(float damage)
        {
            // Unlike the base, this leaves Hit and IsBlinking untouched, so no hit sound is queued
            // and flashes may overlap.
            foreach (var sRenderer in _turretComponentsSpriteRenderer)
            {
                StartCoroutine(HitBlinking(sRenderer));    
            }
            
        }
    }
}

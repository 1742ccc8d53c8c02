/*
 * Base for projectiles that react to being hit through OnProjectileCollision; trigger-enter
 * dispatch is accepted from every game object.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public abstract class CollisionAwareProjectile : CollisionAwareView
    {
        public abstract void OnProjectileCollision();

        public override bool CanDispatchOnTriggerEnterCollision(GameObject go)
        {
            return true;
        }
    }
}

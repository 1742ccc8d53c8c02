/*
 * Calls OnProjectileCollision on a collision-aware projectile when a projectile with a different
 * tag enters it; projectiles with the same tag are ignored.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Collisions;

namespace Assets.Scripts.Scenes.Levels.Models.Collisions
{
    public class MineProjectileCollisionHandler
        : AllSubclassesFromSingleColliderCollisionHandler<CollisionAwareProjectile, ProjectileView>
    {
        protected override void HandleOnTriggerEnter(CollisionAwareProjectile collider, ProjectileView projectile)
        {
            if (collider.tag == projectile.tag)
                return;

            collider.OnProjectileCollision();
        }
    }
}

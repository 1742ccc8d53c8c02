using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.Weapons;

namespace Assets.Scripts.Scenes.Levels.Models.Collisions
{
    public class SpacecraftSimpleProjectileCollisionHandler : SpacecraftProjectileCollisionHandler<SimpleProjectileView>
    {
        /// <summary>
        /// Method called when the spacecraft and projectile touch.
        /// </summary>
        protected override void HandleOnTriggerEnter(SpacecraftView spacecraftView, SimpleProjectileView projectile)
        {
            // Ignored collisions neither damage the ship nor use up the projectile.
            if (IngoreCollision(spacecraftView, projectile))
            {
                return;
            }

            base.HandleOnTriggerEnter(spacecraftView, projectile);

            //Don't destroy the projectile if it is non destructive
            if (projectile.Weapon.NonDestructive)
            {
                return;
            }
            projectile.MarkAsDestroyed();
        }

    }
}

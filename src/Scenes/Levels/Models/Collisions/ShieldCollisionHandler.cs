/*
 * Handles projectiles hitting a shield through either a trigger or a physical collision. After the
 * base handling, the shield animates at the projectile, and non-laser projectiles are destroyed
 * unless their weapon is non-destructive.
 */
using System.Linq;
using Assets.Scripts.Scenes.Components.Elements;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Collisions;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.Scenes.Levels.Models.Collisions
{
	public class ShieldCollisionHandler
		: AllSubclassesFromSingleColliderCollisionHandler<ShieldView, ProjectileView>
	{
		protected override void HandleOnTriggerEnter(ShieldView mine, ProjectileView collider)
		{
			base.HandleOnTriggerEnter(mine, collider);
			HandleCollision(mine, collider);
		}

		protected override void HandleOnCollisionEnter(ShieldView trigger, ProjectileView collider)
		{
			base.HandleOnCollisionEnter(trigger, collider);
			HandleCollision(trigger, collider);
		}

		private static void HandleCollision(ShieldView mine, ProjectileView collider)
		{
			// A projectile with the shield's own tag produces no animation and is not destroyed.
			if (mine.tag == collider.tag)
				return;

			mine.StartAnimating(collider.gameObject);

			if (collider.Weapon.Type == WeaponType.Laser)
			{
				//Start collider ending animation
                var laserEndAnimation = collider.gameObject.GetChildren()
                    .FirstOrDefault(l => l.name.EndsWith("_end"));

                // Lasers are not destroyed here; the shield also animates at the laser's child
                // whose name ends in "_end".
                mine.StartAnimating(laserEndAnimation);
			}
			else
			{
				if (!collider.Weapon.NonDestructive)
					collider.MarkAsDestroyed();
			}
		}
	}
}

/*
 * When a spacecraft touches a shield, the shield animates at that spacecraft. The contact is then
 * passed back to the dispatcher as a collision between the spacecraft carrying the shield and the
 * other spacecraft, so spacecraft-to-spacecraft handling still runs. Trigger entry and collision
 * entry both take this path.
 */
using Assets.Scripts.Scenes.Components.Elements;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Collisions;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.Scenes.Levels.Models.Collisions
{
	public class ShieldWithSpacecraftCollisionHandler
		: AllSubclassesFromSingleColliderCollisionHandler<ShieldView, SpacecraftView>
	{
        [Inject]
        public CollisionHandlerDispatcher CollisionHandlerDispatcher { get; set; }

		protected override void HandleOnTriggerEnter(ShieldView mine, SpacecraftView collider)
		{
			base.HandleOnTriggerEnter(mine, collider);
			HandleCollision(mine, collider, CollisionType.CollisionEnter);
		}

		protected override void HandleOnCollisionEnter(ShieldView trigger, SpacecraftView collider)
		{
			base.HandleOnCollisionEnter(trigger, collider);
			HandleCollision(trigger, collider, CollisionType.CollisionEnter);
		}

		private void HandleCollision(ShieldView mine, SpacecraftView collider, CollisionType type)
		{
			mine.StartAnimating(collider.gameObject);

		    // The shield's owner is the nearest SpacecraftView on the shield's object or its
		    // parents, found through GetComponentInParent.
		    var parentSpacecraft = mine.GetComponentInParent<SpacecraftView>();
		    CollisionHandlerDispatcher.Handle(parentSpacecraft, collider, type);
		}

	}
}

/*
 * Kills the player on contact with a one-hit-kill object by dispatching damage equal to the
 * player's current health, and credits the spacecraft attached to that object when there is one.
 */
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Collisions;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.Scenes.Levels.Models.Collisions
{
	public class OneHitKillCollisionHandler
		: AllSubclassesFromSingleColliderCollisionHandler<SpacecraftView, OneHitKillView>
	{
		[Inject]
		public SpacecraftTookDamageSignal SpacecraftTookDamageSignal { get; set; }

		protected override void HandleOnTriggerEnter(SpacecraftView mine, OneHitKillView collider)
		{
			if (mine.tag != "Player")
				return;

            //Player has health=0- he's already dead
            if (mine.Spacecraft.Health == 0)
                return;
            
		    // Using current health as the damage means any health value reaches zero in one hit,
		    // for example 37 health gets 37 damage; Source stays null when the object has no
		    // spacecraft view.
		    SpacecraftTookDamageSignal.Dispatch(new DamageInfo
		    {
                Damage = mine.Spacecraft.Health,
                Target = mine.Spacecraft,
                Source = collider.SpacecraftView != null ? collider.SpacecraftView.Spacecraft : null
		    });
		}
	}
}

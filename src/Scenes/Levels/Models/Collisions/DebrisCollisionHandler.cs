/*
 * Applies a fixed 50 points of damage to the player spacecraft when it enters debris, dispatched
 * as a damage signal whose target is looked up from the view through SpacecraftMapper.
 */
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Collisions;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.Scenes.Levels.Models.Collisions
{
    public class DebrisCollisionHandler
        : AllSubclassesFromSingleColliderCollisionHandler<SpacecraftView, DebrisView>
    {
		[Inject]
		public SpacecraftTookDamageSignal SpacecraftTookDamageSignal { get; set; }

        [Inject]
        public SpacecraftMapper SpacecraftMapper { get; set; }

        protected override void HandleOnTriggerEnter(SpacecraftView mine, DebrisView collider)
        {
            // Only the player-tagged spacecraft is damaged; any other spacecraft produces no
            // signal.
            if (mine.tag != "Player")
                return;
            
            SpacecraftTookDamageSignal.Dispatch(new DamageInfo
            {
                Target = SpacecraftMapper[mine],
                Damage = 50,
                FrameworkSource = "DebrisCollisionHandler"
            });
        }
    }
}

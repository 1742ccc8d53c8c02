/*
 * Ties a perk to a collision handler supplied at construction. Activate registers that handler
 * with the injected dispatcher. Deactivate clears IsActive and then removes the handler.
 */
using Assets.Scripts.System.Collisions;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks
{
    public class ColliderPerkBase : PerkBase<FeatureConfig>, IColliderPerk
    {
        private readonly ICollisionHandler _perkCollisionHandler;

        protected ColliderPerkBase(ICollisionHandler perkCollisionHandler, PerkAvailabilityConfiguration perkAvailabilityConfiguration)
            : base(perkAvailabilityConfiguration)
        {
            _perkCollisionHandler = perkCollisionHandler;
        }

        [Inject]
        public CollisionHandlerDispatcher HandlerDispatcher { get; set; }

        public override void Activate()
        {
            // HandlerDispatcher is injected, so it has to be set before the first activation.
            HandlerDispatcher.AddCollider(_perkCollisionHandler);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            HandlerDispatcher.RemoveCollider(_perkCollisionHandler);
        }
    }
}

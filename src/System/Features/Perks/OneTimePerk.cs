/*
 * Base for one-time perks: sets Id to the runtime class name, so each subclass gets its own id,
 * and starts active.
 */
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks
{
    public abstract class OneTimePerk<T> : PerkBase<T> where T : FeatureConfig
    {
        protected OneTimePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration) : base(perkAvailabilityConfiguration)
        {
            Id = GetType().Name;

            IsActive = true;
        }
    }
}

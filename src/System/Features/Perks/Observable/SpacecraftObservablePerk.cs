/*
 * Fixes the observed source type of ObservablePerk to Spacecraft, leaves the target and config
 * types open, and forwards the availability configuration unchanged.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Features.Perks.Observable
{
    public abstract class SpacecraftObservablePerk<T, Q> : ObservablePerk<Spacecraft, T, Q>
        where T : class
        where Q : ObservableFeatureConfig

    {
        protected SpacecraftObservablePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration) : base(perkAvailabilityConfiguration)
        {
        }
    }
}

/*
 * Holds a Multiplier set at construction. Activate does nothing, so activating the perk changes no
 * state.
 */
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class IncreaseConsumablePointsPerkBase : OneTimePerk<FeatureConfig>
    {
        public float Multiplier;


        protected IncreaseConsumablePointsPerkBase(float multiplier, PerkAvailabilityConfiguration perkAvailabilityConfiguration) : base(perkAvailabilityConfiguration)
        {
            Multiplier = multiplier;
        }

        public override void Activate() { }
       
    }
}

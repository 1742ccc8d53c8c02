/*
 * Increases the spacecraft's health by a fixed amount per active chance-related perk, scaled by
 * this perk's own count.
 */
using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class HealthPerChanceRelatedPerkBase : OneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly float _healthPerPerk;

        protected HealthPerChanceRelatedPerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float healthPerPerk) : base(perkAvailabilityConfiguration)
        {
            _healthPerPerk = healthPerPerk;
        }

        [Inject]
        public PerkController PerkController { get; set; }

        public override void Activate()
        {
            // Sums ActiveCount over active IChanceRelatedPerk perks. With counts of 1 and 2, and
            // this perk at ActiveCount 2, the call passes 3 × 2 = 6. With none active, the factor
            // is 0.
            var count = PerkController.ActivePerks.Where(activePerk => activePerk is IChanceRelatedPerk).Sum(activePerk => activePerk.ActiveCount);

            PerkHelpers.IncreaseHealth(Config.Spacecraft, _healthPerPerk, count * ActiveCount);
        }
    }
}

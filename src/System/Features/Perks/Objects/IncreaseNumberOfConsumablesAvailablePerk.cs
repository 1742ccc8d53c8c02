using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Each pick unlocks one more consumable, chosen at random among those not unlocked yet, so
    /// more consumables are available in the run.
    /// </summary>
    public class IncreaseNumberOfConsumablesAvailablePerk : OneTimePerk<FeatureConfig>
    {
        private int _grantedCount;

        public IncreaseNumberOfConsumablesAvailablePerk() : base(new PerkAvailabilityConfiguration {Level = 20})
        {
            Rarity = FeatureRarity.Rare;
            MaxActiveCount = 2;
        }

        [Inject]
        public ConsumableController ConsumableController { get; set; }

        public override void Activate()
        {
        }

        protected override void OnPerkActiveCountChanged()
        {
            base.OnPerkActiveCountChanged();
            // Only a rise of the count grants; the reset at the end of a run grants nothing, and
            // the run's consumables are cleared there anyway.
            while (_grantedCount < ActiveCount)
            {
                UnlockAnotherConsumable();
                _grantedCount++;
            }
            _grantedCount = ActiveCount;
        }

        private void UnlockAnotherConsumable()
        {
            var unlockedTypes = ConsumableController.UnlockedConsumables.Select(c => c.GetType()).ToArray();
            if (ConsumableController.Consumables.All(c => unlockedTypes.Contains(c.GetType())))
            {
                return;
            }
            ConsumableController.Unlock(ConsumableController.GetRandomConsumable(unlockedTypes));
        }
    }
}

/*
 * Provides the health-threshold switch that the health-based perks share. On every property change
 * of the observed Spacecraft, CheckCondition decides whether the effect must be off. SourceChanged
 * calls Apply or UnApply only on a transition, using IsActive to record whether the effect is
 * applied. The Lower variant keeps the effect on while health is under the threshold, and the
 * Higher variant while health is at or above it; the Higher variant also applies at once in
 * Activate.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Features.Perks.Observable
{
    public abstract class SpacecraftHealthAwarePerk<T, TargetType> : SpacecraftObservablePerk<T, TargetType>
        where T : class
        where TargetType : ObservableFeatureConfig
    {
        protected readonly float HealthPercentage;

        protected SpacecraftHealthAwarePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float healthPercentage)
            : base(perkAvailabilityConfiguration)
        {
            HealthPercentage = healthPercentage;
        }

        public override global::System.Type ConfigType => typeof(TargetType);

        protected override void SourceChanged(string propertyName)
        {
            // A true result means the effect must be off. It is removed only if currently applied,
            // so repeated changes on the same side of the threshold do not stack Apply or UnApply
            // calls.
            if (CheckCondition(propertyName))
            {
                if (IsActive)
                {
                    IsActive = false;
                    UnApply();
                }
                return;
            }

            if (IsActive) return;
            
            Apply();
            IsActive = true;
        }
        
        protected abstract bool CheckCondition(string propertyName);
        protected abstract void Apply();
        protected abstract void UnApply();
    }

    public abstract class SpacecraftHealthAwareLowerPerk<T, TargetType> : SpacecraftHealthAwarePerk<T, TargetType>
        where T : class
        where TargetType : ObservableFeatureConfig
    {
        protected SpacecraftHealthAwareLowerPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float healthPercentage)
            : base(perkAvailabilityConfiguration, healthPercentage)
        {
        }

        protected override bool CheckCondition(string propertyName)
        {
            // The health condition is re-evaluated on every property change. It is active only
            // below the threshold. Example: 0.3 with MaxHealth 100 means health under 30.
            return Source.Health >= Source.MaxHealth * HealthPercentage;
        }
    }

    public abstract class SpacecraftHealthAwareHigherPerk<T, TargetType> : SpacecraftHealthAwarePerk<T, TargetType>
        where T : class
        where TargetType : ObservableFeatureConfig
    {
        protected SpacecraftHealthAwareHigherPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float healthPercentage)
            : base(perkAvailabilityConfiguration, healthPercentage)
        {
        }

        public override void Activate()
        {
            base.Activate();
            // Sets IsActive after base.Activate, which resets it to false, and applies without
            // checking health; the first property change then removes the effect if health is
            // already below the threshold.
            IsActive = true;
            Apply();
        }

        protected override bool CheckCondition(string propertyName)
        {
            // As with the Lower variant, the health condition is re-evaluated on every property change.
            return CheckMainCondition();
        }

        private bool CheckMainCondition()
        {
            return Source.Health < Source.MaxHealth * HealthPercentage;
        }
    }
}

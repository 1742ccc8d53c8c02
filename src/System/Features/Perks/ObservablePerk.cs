/*
 * Links perks to an observable source object. Configure reads Source and Target from the config by
 * cast, Activate subscribes to the source's PropertyChanged event, and each change reaches
 * SourceChanged unless IgnoreFurtherUpdates is set. Configure must run before Activate, because
 * Activate dereferences Source. OnConsumableActivationPerk follows the same subscribe pattern
 * against ConsumableController.ConsumableActivated.
 */
using System.ComponentModel;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Consumables;

namespace Assets.Scripts.System.Features.Perks
{
    public abstract class ObservablePerk<S, T, Q> : PerkBase<Q>, IObservablePerk
        where S : ObservableObject
        where T : class
        where Q : ObservableFeatureConfig

    {
        protected S Source;
        protected T Target;

        protected ObservablePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration) : base(perkAvailabilityConfiguration)
        {
            Id = GetType().Name;
        }


        protected bool IgnoreFurtherUpdates { get; set; }

        public override void Configure(FeatureConfig o)
        {
            base.Configure(o);
            if (Source != null)
            {
                // Unsubscribes from the previous source before it is replaced, so a reconfigured
                // perk stops hearing the old object.
                Deactivate();
            }

            // The as casts yield null when the config holds a different type, and a null Source
            // then throws in Activate.
            Source = Config.Source as S;
            Target = Config.Target as T;
        }

        public override void Activate()
        {
            IgnoreFurtherUpdates = IsActive = false;

            // Removing before adding keeps exactly one subscription even if Activate runs twice;
            // removing an absent handler does nothing.
            Source.PropertyChanged -= _source_PropertyChanged;
            Source.PropertyChanged += _source_PropertyChanged;
        }

        public override void Deactivate()
        {
            Source.PropertyChanged -= _source_PropertyChanged;
        }

        private void _source_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IgnoreFurtherUpdates) return;
            SourceChanged(e.PropertyName);
        }

        protected abstract void SourceChanged(string propertyName);
    }

    public abstract class OnConsumableActivationPerk<T> : PerkBase<T>
        where T : FeatureConfig
    {
        protected OnConsumableActivationPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration)
            : base(perkAvailabilityConfiguration)
        {
            Id = GetType().Name;
            // Starts active, unlike ObservablePerk, which sets IsActive to false in Activate.
            IsActive = true;
        }

        [Inject]
        public ConsumableController ConsumableController { get; set; }

        public override void Activate()
        {
            ConsumableController.ConsumableActivated -= OnConsumableUse;
            ConsumableController.ConsumableActivated += OnConsumableUse;
        }

        public override void Deactivate()
        {
            base.Deactivate();
            ConsumableController.ConsumableActivated -= OnConsumableUse;
        }

        public abstract void OnConsumableUse(IConsumable consumabl);
    }
}

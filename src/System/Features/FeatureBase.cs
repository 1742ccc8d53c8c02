/*
 * Holds the state and identity shared by features derived from it: an Id taken from the runtime
 * type name, observable ActiveCount, MaxActiveCount and IsActive values, and a rarity. Equality
 * and hashing both go by Id, so two instances of one class match in sets and dictionaries. Setters
 * raise a property-changed notification only on a real change. After that notification,
 * ActiveCount also calls the OnPerkActiveCountChanged hook. Derived classes supply Configure,
 * ConfigType and Activate, and CallAfter defers work through Coroutiner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Helpers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Helpers;

namespace Assets.Scripts.System.Features
{
    public abstract class FeatureBase : ObservableObject, IFeature, IEquatable<FeatureBase>, INotifyPropertyChanged
    {
        protected FeatureBase()
        {
            // GetType gives the most derived class, so a CloakPerk gets the Id "CloakPerk" even
            // though this constructor runs in the base.
            Id = GetType().Name;
        }

        #region IEquatable<FeatureBase>

        public bool Equals(FeatureBase other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Unlike the object overload, this one skips the runtime type check, so a DummyFeature
            // built from another feature equals it here through the shared Id.
            return string.Equals(Id, other.Id);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // An exact type match is required, so through this overload a DummyFeature and the
            // feature it copies are unequal even with the same Id.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((FeatureBase) obj);
        }

        public override int GetHashCode()
        {
            // Hashes only Id, which matches both Equals overloads; a null Id hashes to 0.
            return Id != null ? Id.GetHashCode() : 0;
        }

        #endregion

        #region IPerk methods

        public abstract void Configure(FeatureConfig o);

        public abstract Type ConfigType { get; }

        public abstract void Activate();

        public virtual void Deactivate()
        {
            // Subclasses such as ColliderPerkBase and HurtingSpreePerk undo their own effects in
            // an override and call this to clear the flag.
            IsActive = false;
        }

        protected void CallAfter(Action action, float time)
        {
            // Delegates timing to Coroutiner and passes the delay through unchanged.
            Coroutiner.CallAfter(action, time);
        }

        protected void CallAfter<T>(Action<T> action, float time, T param)
        {
            Coroutiner.CallAfter(action, time, param);
        }

        #endregion

        #region IPerk properties

        public string Id { get; set; }

        public const string ActiveCountPropertyName = "ActiveCount";
        private int _activeCount;
        public int ActiveCount
        {
            get
            {
                return _activeCount;
            }
            set
            {
                // Returning early on equal values keeps listeners and OnPerkActiveCountChanged
                // from firing on no-op assignments.
                if (_activeCount == value)
                {
                    return;
                }
                _activeCount = value;
                RaisePropertyChanged(ActiveCountPropertyName);
                // Runs after the notification, so the hook sees the new count; GraphReconPerk uses
                // it to refresh level probabilities.
                OnPerkActiveCountChanged();
            }
        }

        public const string MaxActiveCountPropertyName = "MaxActiveCount";
        private int _maxActiveCount;
        public int MaxActiveCount
        {
            get
            {
                return _maxActiveCount;
            }
            set
            {
                if (_maxActiveCount == value)
                {
                    return;
                }
                _maxActiveCount = value;
                RaisePropertyChanged(MaxActiveCountPropertyName);
            }
        }

        public FeatureRarity Rarity { get; private set; }

        /// <summary>
        /// Empty by default; the ActiveCount setter calls it only when the count actually changes.
        /// </summary>
        protected virtual void OnPerkActiveCountChanged() { }

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (_isActive == value)
                {
                    return;
                }
                _isActive = value;
                RaisePropertyChanged(IsActivePropertyName);
            }
        }

        public const string IsActivePropertyName = "IsActive";
        private bool _isActive;

        #endregion
    }
}

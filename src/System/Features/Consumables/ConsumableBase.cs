/*
 * State shared by every consumable: whether it can be activated now, a points counter, a rarity
 * and how long an activation lasts. CanActivate and CurrentPoints raise a change event named by
 * their constants. Each setter returns early on an unchanged value, so listeners hear only real
 * changes.
 */
using System.ComponentModel;
using Assets.Scripts.System.Features.Configs;

#pragma warning disable 67
namespace Assets.Scripts.System.Features.Consumables
{
    public abstract class ConsumableBase<T> : GenericFeatureBase<T>, IConsumable, INotifyPropertyChanged where T : FeatureConfig
    {
        public const string CanActivatePropertyName = "CanActivate";

        private bool _canActivate;

        /// <summary>
        /// Event name sent when CurrentPoints changes.
        /// </summary>
        public const string CurrentKillCountPropertyName = "CurrentPoints";

        private float _currentPoints;

        /// <summary>
        /// Starts at 100; its setter raises no change event.
        /// </summary>
        private int _pointsToIncrease = 100;

        protected ConsumableBase()
        {
            ActivationTime = 0;
            // Id is the concrete runtime type name, so each subclass gets a distinct Id without
            // passing one in.
            Id = GetType().Name;
            // Assigned through the setter while the field is still false, so RaisePropertyChanged
            // already runs during construction.
            CanActivate = true;
        }

        public bool CanActivate
        {
            get { return _canActivate; }
            set
            {
                if (_canActivate == value)
                {
                    return;
                }

                _canActivate = value;
                RaisePropertyChanged(CanActivatePropertyName);
            }
        }

        public int PointsToIncrease
        {
            get { return _pointsToIncrease; }
            set
            {
                if (_pointsToIncrease == value)
                {
                    return;
                }

                _pointsToIncrease = value;
            }
        }

        public FeatureRarity Rarity { get; set; }

        public float ActivationTime { get; set; }

        public float CurrentPoints
        {
            get { return _currentPoints; }
            set
            {
                // Exact float comparison, so only an identical value counts as unchanged.
                if (_currentPoints == value)
                {
                    return;
                }

                _currentPoints = value;
                RaisePropertyChanged(CurrentKillCountPropertyName);
            }
        }
    }
}
